/*
 * Takes calls named after browser-side actions and forwards each one to the delegates given at
 * construction. setToken and logout first call their own optional callbacks. Every method then
 * reports the action name and its arguments through callByJs.
 */
namespace BeldeTix
{
    public class WebBrowserScriptReceiver
    {
        public delegate void CallByJs(string functionName, object[] parameters);
        public delegate void SetTokenCallBack(string token);
        public delegate void LogoutCallBack();

        private SetTokenCallBack setTokenCallBack;
        private LogoutCallBack logoutCallBack;
        /// <summary>
        /// Unlike the other two callbacks, this one is called without a null check, so every method
        /// here needs it set.
        /// </summary>
        private CallByJs callByJs;

        public WebBrowserScriptReceiver(SetTokenCallBack setTokenCallBack, LogoutCallBack logoutCallBack, CallByJs callByJs)
        {
            this.setTokenCallBack = setTokenCallBack;
            this.logoutCallBack = logoutCallBack;
            this.callByJs = callByJs;
        }

        public void setToken(object jsonString)
        {
            if(setTokenCallBack != null)
            {
                // The cast means only a string or null can be passed; callByJs receives the
                // original object.
                setTokenCallBack((string)jsonString);
            }

            callByJs("setToken", new object[1] { jsonString });
        }

        public void logout()
        {
            if (logoutCallBack != null)
            {
                logoutCallBack();
            }
            // Methods without arguments pass null rather than an empty array.
            callByJs("logout", null);
        }

        public void setBrowserSize(object jsonString)
        {
            callByJs("setBrowserSize", new object[1] { jsonString });
        }
        
        public void closeSTU()
        {
            callByJs("closeSTU", null);
        }

        public void minimizeSTU() 
        {
            callByJs("minimizeSTU", null);
        }
    }
}
