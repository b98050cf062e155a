/*
 * Static entry point to all cached settings. Initialize stores the source and clears every cache;
 * Refresh clears them and asks the source to reload. Each helper then reads through Source on its
 * first use. The helpers built here and the singleton Dictionary and Status helpers all share the
 * one source field.
 */
using System;
using TELRAVIK.Framework.Configuration.Dictionary;
using TELRAVIK.Framework.Configuration.Status;
using TELRAVIK.ZENSANIA.Communication.Configuration.GlobalSettings;

namespace TELRAVIK.Framework.Configuration
{
    /// <summary>
    /// 全局设置: 数据字典, 状态, 计量单位, 颜色, 尺码, 地区与选项.
    /// 各项在首次使用时从 IGlobalSettings 读取并缓存; 名称取当前界面语言 (CurrentUICulture) 的名称.
    /// </summary>
    public static class GlobalSettings
    {
        private static IGlobalSettings source;

        /// <summary>
        /// 设置数据来源并清空缓存: 服务端为实现 IGlobalSettings 的服务, 客户端为 GlobalSettingsServiceFacade
        /// </summary>
        public static void Initialize(IGlobalSettings settings)
        {
            source = settings;
            // Clears caches filled from an earlier source without forcing a reload.
            Reset(false);
        }

        /// <summary>
        /// 清空缓存; 下次使用时令数据来源重新读取 (force)
        /// </summary>
        public static void Refresh()
        {
            Reset(true);
        }

        public static DictionaryHelper Dictionary
        {
            get { return DictionaryHelper.Instance; }
        }

        public static StatusHelper Status
        {
            get { return StatusHelper.Instance; }
        }

        public static NameHelper UM { get; } = new NameHelper((s, force) => NameHelper.ByCulture(s.GetAllUM(force), p => p.Code, p => p.LanguageCode, p => p.Name));

        /// <summary>
        /// Color and Size names have no language; Plain stores each name under the empty language
        /// key.
        /// </summary>
        public static NameHelper Color { get; } = new NameHelper((s, force) => NameHelper.Plain(s.GetAllColor(force), p => p.Key, p => p.Value));

        public static NameHelper Size { get; } = new NameHelper((s, force) => NameHelper.Plain(s.GetAllSize(force), p => p.Key, p => p.Value));

        public static GeographicHelper Geographic { get; } = new GeographicHelper();

        public static OptionsHelper Options { get; } = new OptionsHelper();

        internal static IGlobalSettings Source
        {
            get
            {
                // Any cache used before Initialize fails here, since SettingsCache reads through
                // this property.
                if (source == null)
                {
                    throw new InvalidOperationException("GlobalSettings.Initialize has not been called");
                }
                return source;
            }
        }

        /// <summary>
        /// Options has no cache, so it is not reset here.
        /// </summary>
        private static void Reset(bool force)
        {
            Dictionary.Reset(force);
            Status.Reset(force);
            UM.Reset(force);
            Color.Reset(force);
            Size.Reset(force);
            Geographic.Reset(force);
        }
    }
}
