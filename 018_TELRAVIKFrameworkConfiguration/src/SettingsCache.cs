/*
 * Lazily loads one value through the read delegate and keeps it until Reset. A lock makes load and
 * reset exclusive, so concurrent first uses read the source once.
 */
using System;
using TELRAVIK.ZENSANIA.Communication.Configuration.GlobalSettings;

namespace TELRAVIK.Framework.Configuration
{
    /// <summary>
    /// 一项设置的缓存: 首次使用时从 GlobalSettings 的数据来源读取, Reset 后重新读取
    /// </summary>
    internal class SettingsCache<T> where T : class
    {
        private readonly Func<IGlobalSettings, bool, T> read;
        private readonly object locker = new object();
        private T data;
        private bool force;

        public SettingsCache(Func<IGlobalSettings, bool, T> read)
        {
            this.read = read;
        }

        public T Data
        {
            get
            {
                lock (locker)
                {
                    // A read that returns null is not kept, so the source is asked again on the
                    // next use.
                    if (data == null)
                    {
                        data = read(GlobalSettings.Source, force);
                        // force applies to the next read only; a later plain Reset does not force.
                        force = false;
                    }
                    return data;
                }
            }
        }

        public void Reset(bool force)
        {
            lock (locker)
            {
                data = null;
                this.force = force;
            }
        }
    }
}
