using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web.Services.Protocols;

namespace ReturnForm24.My
{

    // This class allows you to handle specific events on the settings class:
    //  The SettingChanging event is raised before a setting's value is changed.
    //  The PropertyChanged event is raised after a setting's value is changed.
    //  The SettingsLoaded event is raised after the setting values are loaded.
    //  The SettingsSaving event is raised before the setting values are saved.
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0"), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
    {

        private static bool addedHandler;

        private static object addedHandlerLockObject = RuntimeHelpers.GetObjectValue(new object());

        [DebuggerNonUserCode]
        public MySettings() : base()
        {
        }
        [DebuggerNonUserCode(), EditorBrowsable(EditorBrowsableState.Advanced)]
        private static void AutoSaveSettings(object sender, EventArgs e)
        {
            if (MyProject.Application.SaveMySettingsOnExit)
            {
                MySettingsProperty.Settings.Save();
            }
        }

        private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

        public static MySettings Default
        {
            get
            {
                if (!addedHandler)
                {
                    object obj = addedHandlerLockObject;
                    ObjectFlowControl.CheckForSyncLockOnValueType(obj);
                    Monitor.Enter(obj);
                    try
                    {
                        if (!addedHandler)
                        {
                            MyProject.Application.Shutdown += AutoSaveSettings;
                            addedHandler = true;
                        }
                    }
                    finally
                    {
                        Monitor.Exit(obj);
                    }
                }
                return defaultInstance;
            }
        }

        [ApplicationScopedSetting(), DebuggerNonUserCode(), SpecialSetting(SpecialSetting.WebServiceUrl), DefaultSettingValue("http://127.0.0.1:8724/uploadxmlfile.asmx")]
        public string ReturnForm24_FileUpload_UploadXmlFile
        {
            get
            {
                return Conversions.ToString(this["ReturnForm24_FileUpload_UploadXmlFile"]);
            }
        }

        // The address the internet check asks (the upload service's own host here).
        [ApplicationScopedSetting(), DebuggerNonUserCode(), DefaultSettingValue("http://127.0.0.1:8724/")]
        public string InternetCheckUrl
        {
            get
            {
                return Conversions.ToString(this["InternetCheckUrl"]);
            }
        }
    }
}

namespace ReturnForm24.My
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal sealed class MySettingsProperty
    {

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static MySettings Settings
        {
            get
            {
                return MySettings.Default;
            }
        }
    }
}
