/*
 * Gathers startup choices through chainable calls: the module list, deduplicated by runtime type,
 * and whether host requests carry browser credentials, alongside the base address fixed at
 * construction.
 */
namespace Cyriren.Platform.Blazor
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    ///     启动选项。
    /// </summary>
    public class StartupOptions
    {
        internal StartupOptions(string hostBaseAddress)
        {
            this.HostBaseAddress = hostBaseAddress;
        }

        /// <summary>
        ///     返回宿主基本地址。
        /// </summary>
        /// <value>宿主基本地址。</value>
        public string HostBaseAddress { get; }

        /// <summary>
        ///     返回是否需要默认证书。
        /// </summary>
        /// <value>需要返回 <b>true</b>，否则返回 <b>false</b>。</value>
        internal bool NeedsDefaultCredentials { get; private set; }

        /// <summary>
        /// Insertion order is kept, and StartApplication uses it for both registration and Start
        /// calls.
        /// </summary>
        internal List<Module> Modules { get; } = new List<Module>();

        /// <summary>
        ///     使用模块列表。
        /// </summary>
        /// <param name="modules">模块列表。</param>
        /// <returns>启动选项对象。</returns>
        public StartupOptions UseModules(params Module[] modules)
        {
            foreach (var module in modules)
            {
                this.UseModule(module);
            }

            return this;
        }

        /// <summary>
        ///     使用模块。
        /// </summary>
        /// <param name="module">模块。</param>
        /// <returns>启动选项对象。</returns>
        public StartupOptions UseModule(Module module)
        {
            // Modules are matched by exact runtime type. For example, UseModules(a1, b, a2) with
            // a1 and a2 of one type leaves [a1, b]: the first instance wins and later ones are
            // ignored.
            if (!this.Modules.Any(x => x.GetType() == module.GetType()))
            {
                this.Modules.Add(module);
            }

            return this;
        }

        /// <summary>
        ///     使用默认证书。
        /// </summary>
        /// <returns>启动选项对象。</returns>
        public StartupOptions UseDefaultCredentials()
        {
            // StartApplication reads this flag to add the credentials handler to the Host client.
            this.NeedsDefaultCredentials = true;
            return this;
        }
    }
}
