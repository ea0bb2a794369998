/*
 * Starts the desktop application and installs an assembly-resolve fallback so that referenced
 * libraries can be found at run time. Main first calls LoadRefs.loadRef and hooks _DoConnect to
 * AppDomain.AssemblyResolve, then hands off to run. run shows the splash, optionally checks a key
 * from two numeric arguments, opens the main window and runs its message loop. Errors in the UI
 * phase are logged through Log_temp_load rather than rethrown.
 */
using System;
using System.Windows.Forms;
using Tools_Support;
using System.Reflection;
using System.IO;

namespace GrayWolf
{
    static public class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //GrayWolf.Program
            try
            {
                // A failure here or while hooking the handler is rethrown wrapped, so nothing is
                // logged and the process ends with an unhandled exception.
                LoadRefs.loadRef();
                //load UNAS dynamically
                _ConnectEvent();
            }
            catch (Exception e)
            {
                throw new Exception("dynamic load Error #t435gt54g", e);
            }

            //GrayWolf.Program load:run
            try
            {
                run(args);
            }
            catch (Exception exc)
            {
                Log.Log_temp_load.SendError("crash!!!!!!!!! -> ", exc);
            }
        }

        static void run(string[] args)
        {

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                #region loadContent
                #region splash
                Tools_Support.Splash.frm_splash.Display();
                #endregion

                #region Key
                //include public/protected key a
                if (args.Length == 2)
                {
                    // Only runs with exactly two arguments; non-numeric text makes Convert.ToInt32
                    // throw, which run's catch logs, so the main window is then never shown.
                    GrayWolf.Key.CheckForKey(Convert.ToInt32(args[0]), Convert.ToInt32(args[1]));
                }

                #endregion Key

                frm_GrayWolf mGrayWolf = new frm_GrayWolf();
                mGrayWolf.Show();

                //close splash
                Tools_Support.Splash.frm_splash.LockOn(mGrayWolf, 750);

                mGrayWolf.Focus();
                // Blocks until the main window closes, so run returns only after the application's
                // UI has finished.
                Application.Run(mGrayWolf);

                #endregion
            }
            catch (Exception exc)
            {
                Log.Log_temp_load.SendError(exc);
            }

        }

        static void _ConnectEvent()
        {
            try
            {
                //must be created so the thred can know when to recall the fonction
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(_DoConnect);
            }
            catch (Exception exc) { Log.Log_temp_load.SendError(exc); }
        }

        /// <summary>
        /// Resolves an assembly in three steps: one already loaded under the same short name, then
        /// LoadRefs.loadRef, then a .dll file in the working directory; null lets the runtime
        /// report the load failure.
        /// </summary>
        static Assembly _DoConnect(Object sender, ResolveEventArgs e)
        {
            //UNAS + ETC
            Assembly lAssembly;
            try
            {
                lAssembly = null;
                string lAssemblyName = string.Empty;
                if (e.Name.Contains(","))
                {
                    lAssemblyName = e.Name.Substring(0, e.Name.IndexOf(","));
                }
                else
                {
                    lAssemblyName = e.Name;
                }
                //if found in memory
                foreach (Assembly lAssembly2 in AppDomain.CurrentDomain.GetAssemblies())
                {
                    // Compares a loaded assembly's short name with the short name cut from the
                    // request.
                    if (lAssembly2.GetName().Name == lAssemblyName)
                    {
                        // A match is taken on short name alone, so a loaded assembly of a
                        // different version is returned as is.
                        lAssembly = lAssembly2;
                        break;
                    }
                }

                //memory
                if (lAssembly == null)
                {
                    // Accepted only when its full name equals the requested display name exactly;
                    // otherwise the search goes on to the disk lookup.
                    Assembly lreturn = LoadRefs.loadRef(e.Name);
                    if (lreturn != null && lreturn.FullName == e.Name)
                    {
                        return lreturn;
                    }
                    
                    //load like always
                    //load library
                    string lFolderPath = System.Environment.CurrentDirectory;
                    // Builds "<current directory>\Foo.dll" from the process's working directory.
                    string lLibraryPath = lFolderPath + @"\" + lAssemblyName + ".dll";
                    if (File.Exists(lLibraryPath))
                    {
                        lAssembly = Assembly.LoadFile(lLibraryPath);
                    }
                }
                return lAssembly;
            }
            catch (Exception exc)
            {
                Log.Log_temp_load.SendError("Error on File " + e.Name + " -- at location #9hds9fhsd89   " + Environment.NewLine + "from: " + exc.Message, exc);
                // Null is also returned when no step finds the assembly.
                return null;
            }

        }
    }
}
