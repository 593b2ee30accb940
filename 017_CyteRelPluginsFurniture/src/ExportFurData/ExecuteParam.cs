/*
 * Holds the settings for launching an external program (verb, program directory and file name,
 * arguments, working directory, a numeric show code and a display name) and moves them between an
 * object and a registry subkey chosen by application name. fromRegistry builds an object with the
 * constructor defaults, then reads each value, handing reg the current field value as the third
 * argument. Execute joins the directory and file name, turns showCmd into a ProcessWindowStyle and
 * starts a Process. toRegistry writes all seven values, while saveToRegistry writes only the
 * directory and file name.
 */
using System.Windows.Forms;
using static SupportClass;
using System.IO;
using drarebex.sys;
using Microsoft.Win32;

using Dic = System.Collections.Generic;
using System.Diagnostics;

namespace CyteRel.Plugins.Furniture.ExportFurData
{
    public class ExecuteParam
    {

        private const string NAME_STR = "ProjectName";
        public int HWND;
        public string operation;
        public string appDirectory;
        public string appFileName;
        public string parameters;
        public string directory;
        public int showCmd;
        public string appName;
        private const string reg_str_HWND = "HWND";
        private const string reg_str_operation = "operation";
        private const string reg_str_appDirectory = "appDirectory";
        private const string reg_str_appFileName = "appFileName";
        private const string reg_str_parameters = "parameters";
        private const string reg_str_directory = "directory";
        private const string reg_str_showCmd = "showCmd";
        private const string reg_str_appName = "appName";

        //--------------------------------------------------------------------------
        internal ExecuteParam()
        {
            HWND = 0;
            operation = null;
            appDirectory = null;
            appFileName = null;
            parameters = null;
            directory = null;
            // The value 10 matches no case in Execute's switch, so a freshly constructed object
            // launches with ProcessWindowStyle.Normal.
            showCmd = 10;
            appName = "Application";
        }
        //--------------------------------------------------------------------------
        public static int Execute(ExecuteParam param)
        {
            int res;
            // Path.Combine throws ArgumentNullException when either part is null, and both are
            // null after construction. So appDirectory and appFileName must be filled, for example
            // by fromRegistry, before Execute is called.
            string fName = System.IO.Path.Combine(param.appDirectory, param.appFileName);
            string fileExt = System.IO.Path.GetExtension(param.appFileName);
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.Verb = param.operation;
            proc.StartInfo.FileName = fName;
            proc.StartInfo.Arguments = param.parameters;
            proc.StartInfo.WorkingDirectory = param.directory;
            // Maps showCmd to a window style: 0 gives Hidden; 2, 6 and 7 give Minimized; 3 gives
            // Maximized; any other value, such as 1 or the default 10, gives Normal.
            switch (param.showCmd) {
                case 0:
                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                break;
                case 2:
                case 6:
                case 7:
                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
                break;
                case 3:
                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
                break;
                default:
                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                break;
            }
            // Start returns false when no new process resource is started, and that is reported as
            // -1; exceptions thrown by Start are not caught and reach the caller.
            if (proc.Start()) {
                res = 0;
            }
            else {
                res = -1;
            }
            return res;
        }
        //--------------------------------------------------------------------------
        public static ExecuteParam fromRegistry(string appName)
        {
            ExecuteParam param = new ExecuteParam();
            // The appName argument selects the subkey and is separate from the appName field read
            // below; showCmd is read with getInt and every other value with getString.
            RegistryKey key = reg.getSubMebKey(appName);
            param.operation=reg.getString(key, reg_str_operation, param.operation);
            param.appDirectory=reg.getString(key, reg_str_appDirectory, param.appDirectory);
            param.appFileName=reg.getString(key, reg_str_appFileName, param.appFileName);
            param.parameters=reg.getString(key, reg_str_parameters, param.parameters);
            param.directory=reg.getString(key, reg_str_directory, param.directory);
            param.showCmd=reg.getInt(key, reg_str_showCmd, param.showCmd);
            param.appName=reg.getString(key, reg_str_appName, param.appName);
            return param;
        }
        //--------------------------------------------------------------------------
 	    
        public virtual void toRegistry(string appName)
        {
            RegistryKey key = reg.getSubMebKey(appName);
            reg.setString(key, reg_str_operation, operation);
            reg.setString(key, reg_str_appDirectory,  appDirectory);
            reg.setString(key, reg_str_appFileName,  appFileName);
            reg.setString(key, reg_str_parameters,  parameters);
            reg.setString(key, reg_str_directory,  directory);
            reg.setInt(key, reg_str_showCmd, showCmd);
            reg.setString(key, reg_str_appName, this.appName);
        }

        //--------------------------------------------------------------------------
        public virtual void saveToRegistry(string appName)
        {
            // Only the two path values are written; the verb, arguments, working directory,
            // showCmd and appName already in the subkey keep what was stored before.
            RegistryKey key = reg.getSubMebKey(appName);
            reg.setString(key, reg_str_appDirectory, appDirectory);
            reg.setString(key, reg_str_appFileName, appFileName);
        }
        //--------------------------------------------------------------------------
    }
}
