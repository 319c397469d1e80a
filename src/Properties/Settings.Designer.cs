namespace Dorvitec.AccessRight.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// 数据库连接字符串（本机 PostgreSQL）
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Host=localhost;Port=5432;Database=dorvitec;Username=dorvitec;Password=dorvitec")]
        public string ConnectionString
        {
            get
            {
                return ((string)(this["ConnectionString"]));
            }
        }

        /// <summary>
        /// 登录用户编号（登录的替身）
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SYSTEM")]
        public string UserNo
        {
            get
            {
                return ((string)(this["UserNo"]));
            }
        }
    }
}
