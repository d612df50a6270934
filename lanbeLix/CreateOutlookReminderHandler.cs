/*
 * Turns a JSON list of dated subjects into Outlook tasks with reminders, one task per element, and
 * reports success as a boolean. Each element gets its own COM application instance and task item,
 * and both are released before the next element. The first unparseable date stops the loop and
 * returns false, and tasks already saved for earlier elements stay in place.
 */
namespace lanbeLix
{
    using System;
    using System.ComponentModel.Composition;
    using System.Runtime.InteropServices;
    using System.Web.Script.Serialization;

    /// <summary>
    /// Export lets MEF discovery in the client proxy find this handler and register it under the
    /// name below.
    /// </summary>
    [Export(typeof(IClientHandler))]
    public class CreateOutlookReminderHandler : IClientHandler
    {
        public string GetName() => "PlanRemindersHandler";
        public string GetValue() => string.Empty;

        /// <summary>
        /// Method creates an Outlook task reminder for each element.<br/>
        /// System.String: Data as class OutlookReminder<br/>
        /// Returns System.Object: False if a date can't be parsed or an error occurs, otherwise true.<br/>
        /// <see cref="OutlookReminder"/>
        /// <see cref="OutlookReminderItem"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public object Handle(string value)
        {
            try
            {
                // Malformed JSON, or a missing Elements array, throws here or at the loop and ends
                // in the outer catch as false.
                OutlookReminder root = new JavaScriptSerializer().Deserialize<OutlookReminder>(value);
                foreach (OutlookReminderItem element in root.Elements)
                {
                    // The COM class is resolved from its CLSID and created late-bound on every
                    // iteration.
                    var applicationType = Type.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046"));
                    Microsoft.Office.Interop.Outlook._Application application = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(applicationType);

                    Microsoft.Office.Interop.Outlook._TaskItem taskItem = (Microsoft.Office.Interop.Outlook._TaskItem)application.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olTaskItem);

                    try
                    {
                        DateTime time;
                        // Parsing follows the current culture, and the start date and the reminder
                        // both take the parsed time.
                        if (DateTime.TryParse(element.Date, out time))
                        {
                            taskItem.StartDate = time;
                            taskItem.ReminderTime = time;
                            taskItem.ReminderSet = true;
                            taskItem.Subject = element.Subject;
                            taskItem.Save();
                        }
                        else
                        {
                            return false;
                        }
                    }
                    finally
                    {
                        Marshal.ReleaseComObject(taskItem);
                        Marshal.ReleaseComObject(application);
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
