/*
 * Calls every IWEngine member once, with empty strings and zeros, on the engine the factory
 * selects for the DSN CALRINIX.
 */
using ADODB;

namespace Calrinix.WorkflowEngine
{
    public class test
    {
        /// <summary>
        /// The constructor is private and the class has no other members, so only code inside the
        /// class can create it and run these calls.
        /// </summary>
        private test()
        {
            string wdsn = "CALRINIX";
            IWEngine wengine = WEngineFactory.GetWEngineInstance(wdsn);
            wengine.GET_CHILDSTAGESFORDECTASK("", "", 0, 0);
            wengine.GET_CURRENT_TASK("", "");
            wengine.GET_LC("", "");
            wengine.GET_LCFOREMPLOYEE("", "", "", "");
            wengine.GET_LCFORUSER("");
            wengine.GET_SUBTASKS("", "", 0, 0);
            wengine.GET_TASK("", "", 0, 0);
            wengine.GET_TASKS("", "");
            wengine.GetInstageCount("", "");
            wengine.GetValidLC(0);
            wengine.GetValidTasks(0, 0);
            wengine.SET_GUID("", "", 0, 0, "");
            wengine.SET_LCENTITY("", "", "", "", "", "", "", "", "");
            wengine.SET_NOTES("", "", 0, 0, "");
            string o;
            wengine.SET_RESULT("", "", 0, 0, "", out o, "");
            wengine.SetTaskField("", 0, 0,"", "");
            wengine.START_LCF("", "", "");
        }
    }
}
