// Stand-in for the host engineering framework (Siemens.Automation.Basics): the working
// context handed to views and the multi-language text of the UI controls.
using System;
using System.Reflection;
using System.Resources;

namespace Siemens.Automation.Basics
{
    /// <summary>
    /// The working context of the engineering session: hands out the host's services.
    /// </summary>
    public interface IWorkingContext : IServiceProvider
    {
    }

    /// <summary>
    /// A text that is looked up in a resource of an assembly, in the UI culture.
    /// </summary>
    public class MultiLanguageString
    {
        #region Member Variables

        private readonly string m_ResourceKey;
        private readonly string m_AssemblyName;
        private readonly string m_ResourceBaseName;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the text of the key in the resource base name of the assembly.
        /// </summary>
        public MultiLanguageString(string resourceKey, string assemblyName, string resourceBaseName)
        {
            m_ResourceKey = resourceKey;
            m_AssemblyName = assemblyName;
            m_ResourceBaseName = resourceBaseName;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The text of the key; the key itself when the resource does not hold it.
        /// </summary>
        public override string ToString()
        {
            ResourceManager resourceManager = new ResourceManager(m_ResourceBaseName, Assembly.Load(m_AssemblyName));
            return resourceManager.GetString(m_ResourceKey) ?? m_ResourceKey;
        }

        #endregion
    }
}
