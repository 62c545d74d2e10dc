/*
 * Replaces {{Group.Name}} tokens in scenario text with their current values.
 * GetUserVariablesAppliedText repeatedly asks GetUsedVariableInContents for the last dotted token,
 * resolves it through GetUserVariableValue and replaces every copy, until no token is found. The
 * Global group reads system variables via GetSystemVariableText, a Windows vault group goes
 * through the user variable manager with an input form, and other groups read a scalar or list
 * from their UserVariableGroup. Encrypted values are decrypted before insertion, and a log copy of
 * the text shows secrets as asterisks.
 */
using System;
using System.Collections.Generic;
using ScenarioEditorInfo;
using System.Windows.Forms;
using net.beltero.bsl.utils;
using net.jalbevio.forms;

namespace net.beltero.ServiceMeasure
{
   public class UserVariableExtends
   {
      public class ConvertUserVariableText
      {
         #region enum
         /// <summary>
         /// Each member name is matched as exact text by Enum.Parse in GetSystemVariableText; a
         /// name not listed here makes Enum.Parse throw an ArgumentException.
         /// </summary>
         public enum K_SystemVariable
         {
            year,
            month,
            day,
            hour,
            minute,
            second,
            pluginReturnCode,
            pluginReturnStdout,
            pluginReturnStderr,
            pluginReturnErrLog,
            computerName,
            userName,
            temp,
            pamPid,
            pamLogFilePath,
            pamImageLogDirPath,
            pamVer,
            runningMode,
            homeDrive,
            userProfile,
            stepNo,
            operationNo,
            functionOperationNo,
            stepName,
            operationName,
            functionName,
            functionOperationName,
            userId,
            allGlobalVarJsonPath,
            allUserVarJsonPath,
            prevOperationResult,
            isPrevStepTimeout
         };
         #endregion

         /// <summary>
         /// Only tokens holding this delimiter are treated as variables, so {{page}} stays in the
         /// text while {{G.page}} is replaced.
         /// </summary>
         private const string delimiter = ".";

         private const string prefixStr = "{{";
         private const string postfixStr = "}}";

         /// <summary>
         /// - 시나리오를 실행할 때 변수 문자열에서 변수(문자열)을 리턴하는 메소드
         /// 	- ex) content : {{G.page}} - TestPage 일 때 <- content : {{G.page}} - TestPage
         /// </summary>
         /// <param name="content">변수를 찾을 항목 문자열</param>
         /// <returns>찾은 변수 문자열 리스트 리턴</returns>
         private List<string> GetVariableListInContents(string content)
         {
            // Collects each distinct dotted token in order of appearance: for "{{G.page}} -
            // {{G.page}}" the first pass finds "{{" at 0 and "}}" at 8, takes 8 + 2 - 0 = 10
            // characters, "{{G.page}}", and the repeat is skipped as a duplicate.
            List<string> variableInStrs = new List<string>();

            int curIndex = 0;
            int preFixIndex = 0;
            int posFixIndex = 0;

            while (content.IndexOf(prefixStr, curIndex) != -1)
            {
               preFixIndex = content.IndexOf(prefixStr, curIndex);
               // The next search starts one character past the found "{{", so each pass moves
               // forward.
               curIndex = preFixIndex + prefixStr.Length - 1;

               posFixIndex = content.IndexOf(postfixStr, curIndex);

               string originStr = content.Substring(preFixIndex, posFixIndex + prefixStr.Length - 1 - preFixIndex + 1);

               if (originStr.Contains(delimiter) && !variableInStrs.Contains(originStr))
                  variableInStrs.Add(originStr);
            }

            return variableInStrs;
         }

         public string GetUsedVariableInContents(string content)
         {
            // Blank input yields an empty string, which GetUserVariablesAppliedText reads as no
            // token left.
            if (string.IsNullOrWhiteSpace(content))
            {
               return "";
            }

            int contentsLength = content.Length;

            int preFixIndex = 0;
            int posFixIndex = 0;

            if (content.LastIndexOf(prefixStr, contentsLength) != -1)
            {
               // The last "{{" is taken so inner tokens resolve first: in "{{A.{{B.y}}}}" the "{{"
               // at 4 pairs with "}}" at 9, giving "{{B.y}}", and the outer token is found on a
               // later pass.
               preFixIndex = content.LastIndexOf(prefixStr, content.Length);
               posFixIndex = content.IndexOf(postfixStr, preFixIndex);

               // An opening "{{" with no closing "}}" after it counts as no token.
               if (posFixIndex == -1)
                  return "";

               string originStr = content.Substring(preFixIndex, posFixIndex + prefixStr.Length - 1 - preFixIndex + 1);

               // A last token without the delimiter also yields an empty string.
               if (originStr.Contains(delimiter))
                  return originStr;
            }

            return "";
         }

         private string GetUserVariableValue(string variableString, UserVariableManager userVariableManager, int userVariableIndex, bool getArrayCount = false)
         {
            UserVariableStringInfo variableInfo = UserVariableStringInfo.GetUserVariableInfoByText(variableString);

            // An index is appended with an underscore, so name allUserVarJsonPath with index 2
            // becomes allUserVarJsonPath_2, which GetSystemVariableText passes straight to
            // ScenarioRun.
            if (variableInfo.GroupName.Equals("Global"))
            {
               if (!string.IsNullOrWhiteSpace(variableInfo.VariableIndex))
                  variableInfo.VariableName += "_" + variableInfo.VariableIndex;
               return GetSystemVariableText(variableInfo.VariableName);
            }
            else if (userVariableManager.IsWindowsVaultGroup(variableInfo.GroupName))
            {
               WindowsVaultInputForm wvForm = new WindowsVaultInputForm(variableInfo.VariableName);

               // A value entered in the form is stored only when the form closes with OK.
               wvForm.FormClosed += (object formSender, FormClosedEventArgs fsEvent) =>
               {
                  if (wvForm.DialogResult == DialogResult.OK)
                     userVariableManager.SetWindowsVaultString(variableInfo.VariableName, wvForm.VariableValue);
               };

               return userVariableManager.GetWindowsVaultString(variableInfo.VariableName, wvForm);
            }

            UserVariableGroup variableGroup = userVariableManager.getGroupVariableArray(variableInfo.GroupName);
            Object variableValue = variableGroup.GetVariableValue(variableInfo.VariableName, userVariableIndex);

            bool isArrayValue = variableGroup.IsArrayValue(variableInfo.VariableName);

            string userValue = "";

            if (!isArrayValue)
            {
               userValue = (string)variableValue;

               // In count mode a scalar counts as one value when non-empty and zero when null or
               // empty.
               if (getArrayCount)
                  return (string.IsNullOrEmpty(userValue)) ? 0.ToString() : 1.ToString();
            }
            else
            {
               List<string> userVariableArray = (variableValue as List<string>);

               // In count mode a list reports its length, or zero when the stored value is not a
               // list of strings.
               if (getArrayCount)
                  return (userVariableArray == null) ? 0.ToString() : userVariableArray.Count.ToString();

               if (userVariableArray == null) return "";

               if (!string.IsNullOrWhiteSpace(variableInfo.VariableIndex))
               {
                  int variableIndex = 0;

                  // Indexes are 1-based, so "$" and "LAST" select Count, the last element.
                  if (variableInfo.VariableIndex.Equals("$") || variableInfo.VariableIndex.Equals("LAST"))
                     variableIndex = userVariableArray.Count;
                  else
                  {
                     try
                     {
                        variableIndex = int.Parse(variableInfo.VariableIndex);
                     }
                     catch(Exception e)
                     {
                        // On a parse failure the index stays 0, so the method returns an empty
                        // string.
                        Logger.Info("GetUserVariableValue Variable Index Try parse Exception : {0}", e.ToString());
                     };
                  }

                  // An index beyond the list, such as 4 on a three-item list, gives an empty
                  // string; 0 and negative indexes do too.
                  if (userVariableArray.Count < variableIndex)
                     return "";

                  if (variableIndex > 0)
                     userValue = userVariableArray[variableIndex - 1];
               }
               else
               {
                  // With no index the whole list is joined by commas, e.g. [a, b, c] becomes
                  // "a,b,c"; an empty list gives an empty string.
                  if (userVariableArray.Count > 0)
                  {
                     userValue = userVariableArray[0];
                     for (int index = 1; index < userVariableArray.Count; index++)
                     {
                        userValue += "," + userVariableArray[index];
                     }
                  }
               }
            }

            return userValue;
         }

         public string GetUserVariablesAppliedText(string withUserVariableText, UserVariableManager userVariableManager, int userVariableIndex, string hashKey, bool bPassword = false)
         {
            string usedVariableInContents = "";

            bool bIncludeID = false;
            string originContents = withUserVariableText;
            List<string> AESTempText = new List<string>();
            do
            {
               // Reset on each pass so masking applies only to the token being handled.
               bIncludeID = false;
               usedVariableInContents = GetUsedVariableInContents(withUserVariableText);

               if (!string.IsNullOrWhiteSpace(usedVariableInContents))
               {
                  string variableValue = "";
                  
                  // A token holding "(COUNT)" resolves to a count of values rather than the value
                  // itself.
                  if(usedVariableInContents.Contains("(COUNT)"))
                        variableValue = GetUserVariableValue(usedVariableInContents, userVariableManager, userVariableIndex, true);
                  else
                        variableValue = GetUserVariableValue(usedVariableInContents, userVariableManager, userVariableIndex);

                  string tempVariableValue = variableValue;
                  // Encrypted values are unmarked and decrypted with the SHA-256 hash of hashKey
                  // as key; the plain text goes into the result while logs mask it.
                  if (AESUtil.IsEncryptedPhrase(variableValue))
                  {
                     tempVariableValue = AESUtil.unmarkTheEncryptedPhrase(variableValue);
                     tempVariableValue = AESUtil.DecryptStringFromEncryptString(tempVariableValue, AESUtil.GetSHA256Hash(hashKey), AESUtil.getIV);
                     bIncludeID = true;
                     AESTempText.Add(tempVariableValue);
                  }
                  // Vault values are masked in logs like decrypted ones.
                  if(usedVariableInContents.Contains("{{W_Vault."))
                  {
                     bIncludeID = true;
                  }
                  variableValue = tempVariableValue;
                  Logger.Info("withUserVariableText Check : Text({0}) // Variable({1}) : Value({2})", originContents,
                     AESTempText.Contains(usedVariableInContents) ? GetPasswordString(usedVariableInContents) : usedVariableInContents, 
                     (bPassword || bIncludeID) ? GetPasswordString(variableValue):variableValue);
                  // Every copy of the token is swapped at once; a value holding another dotted
                  // token is expanded on a later pass.
                  withUserVariableText = withUserVariableText.Replace(usedVariableInContents, variableValue);

                  // A value that holds its own token brings that token back after the replace, so
                  // it would be found forever; the loop stops here.
                  if(variableValue != null && variableValue.Contains(usedVariableInContents))
                  {
                     Logger.Info("Invalid value. The variable text and variable value are the same. {0} / {1}", usedVariableInContents, variableValue);
                     break;
                  }

                  // originContents is a log-only copy in which secret values appear as asterisks;
                  // it never feeds the returned text.
                  originContents = originContents.Replace(usedVariableInContents, (bPassword || bIncludeID) ? GetPasswordString(variableValue) : variableValue);
               }
            }
            while (!string.IsNullOrWhiteSpace(usedVariableInContents));

            return withUserVariableText;
         }

         public string GetSystemVariableText(string varaibleName)
         {
            // Suffixed names such as allUserVarJsonPath_2 are not enum members, so they go to
            // ScenarioRun whole before Enum.Parse could fail on them.
            if (varaibleName.Contains(K_SystemVariable.allUserVarJsonPath.ToString() + "_"))
               return ScenarioRun.GetSystemVariable(varaibleName);

            K_SystemVariable sysVar = (K_SystemVariable)Enum.Parse(typeof(K_SystemVariable), varaibleName);

            string dateTimeFormatString = "";

            switch (sysVar)
            {
               case K_SystemVariable.year: dateTimeFormatString = "yyyy"; break;
               case K_SystemVariable.month: dateTimeFormatString = "MM"; break;
               case K_SystemVariable.day: dateTimeFormatString = "dd"; break;
               case K_SystemVariable.hour: dateTimeFormatString = "HH"; break;
               case K_SystemVariable.minute: dateTimeFormatString = "mm"; break;
               case K_SystemVariable.second: dateTimeFormatString = "ss"; break;
            }

            // Date parts come from the local clock, e.g. hour at 2:05 PM gives "14" and minute
            // "05"; each call reads the clock anew.
            if (!string.IsNullOrWhiteSpace(dateTimeFormatString))
               return DateTime.Now.ToString(dateTimeFormatString);

            // Other system variables are looked up by their enum name.
            return ScenarioRun.GetSystemVariable(sysVar.ToString());
         }

         private string GetPasswordString(string text)
         {
            // Masks with one asterisk per character, e.g. "abc" becomes "***"; null or empty text
            // gives an empty string.
            if (string.IsNullOrEmpty(text))
            {
               return "";
            }
            int length = text.Length;
            string passwordText = "";
            for (int i = 0; i < length; i++)
            {
               passwordText += "*";
            }
            return passwordText;
         }

      }
   }
}
