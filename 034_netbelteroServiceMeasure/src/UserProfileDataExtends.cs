namespace net.beltero.ServiceMeasure
{
   public class UserProfileDataExtends
   {
      public class ConvertUserProfileData
      {
         /// <summary>The browser types a scenario names (Scenario.browserType).</summary>
         public static class K_BrowserType
         {
            public const string chrome = "chrome";
            public const string embedie = "embedie";
         }
      }
   }
}
