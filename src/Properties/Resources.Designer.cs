namespace fmGrabber.Properties
{
    /// <summary>
    /// A strongly typed resource class for looking up the strings of Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("fmGrabber.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string collection_join_result
        {
            get { return ResourceManager.GetString("collection_join_result", resourceCulture); }
        }

        internal static string collection_result
        {
            get { return ResourceManager.GetString("collection_result", resourceCulture); }
        }

        internal static string debug_uglyreports_tip
        {
            get { return ResourceManager.GetString("debug_uglyreports_tip", resourceCulture); }
        }

        internal static string error_collection_scan
        {
            get { return ResourceManager.GetString("error_collection_scan", resourceCulture); }
        }

        internal static string exit_abort
        {
            get { return ResourceManager.GetString("exit_abort", resourceCulture); }
        }

        internal static string finished
        {
            get { return ResourceManager.GetString("finished", resourceCulture); }
        }

        internal static string gui_default_menu_collection
        {
            get { return ResourceManager.GetString("gui_default_menu_collection", resourceCulture); }
        }

        internal static string imported_favs
        {
            get { return ResourceManager.GetString("imported_favs", resourceCulture); }
        }

        internal static string nl
        {
            get { return ResourceManager.GetString("nl", resourceCulture); }
        }

        internal static string process_running_wait
        {
            get { return ResourceManager.GetString("process_running_wait", resourceCulture); }
        }

        internal static string ugly_file
        {
            get { return ResourceManager.GetString("ugly_file", resourceCulture); }
        }
    }
}
