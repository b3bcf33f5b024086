/*
 * Finds document window kinds by reflection on construction, making and disposing one instance of
 * each to read IsVisible and WindowName, and records the visible ones in m_WindowTypes. OnLoad
 * hands each saved persist string to DeserializeDockContent, which looks its type up in that same
 * dictionary, so only kinds registered at construction can come back from a saved layout.
 * OnFormClosing saves the layout even when a handler has set e.Cancel.
 */
namespace RenmeVel.Terminal3
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using RenmeVel.Terminal3.Core;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// Its Window menu lists each visible DocumentWindow kind of the program and of the plug-ins
    /// beside it. The document layout is saved on closing and restored at the next start.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Keys are Type.FullName, the prefix DeserializeDockContent reads back; Add throws if two
        /// scanned assemblies yield the same full name.
        /// </summary>
        private Dictionary<String, Type> m_WindowTypes = new Dictionary<String, Type>();

        public MainForm()
        {
            InitializeComponent();
            dockPanel.Theme = new PlainTheme();
            foreach (Type windowType in FindWindowTypes())
            {
                // An exception from a kind's constructor escapes the MainForm constructor.
                using (DocumentWindow window = (DocumentWindow)Activator.CreateInstance(windowType))
                {
                    if (!window.IsVisible)
                        continue;
                    m_WindowTypes.Add(windowType.FullName, windowType);
                    // Each click makes a new instance, so one kind can be open several times.
                    windowMenu.DropDownItems.Add(window.WindowName, null, delegate
                    {
                        ((DocumentWindow)Activator.CreateInstance(windowType)).Show(dockPanel);
                    });
                }
            }
        }

        public static String LayoutPath
        {
            // On Mono the ApplicationData folder follows XDG_CONFIG_HOME, which the tests point at
            // a folder of their own.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Terminal3", "Layout.xml"); }
        }

        /// <summary>
        /// Public, non-abstract DocumentWindow types with a parameterless constructor, in this
        /// assembly and in the .dll files beside it.
        /// </summary>
        private static IEnumerable<Type> FindWindowTypes()
        {
            List<Assembly> assemblies = new List<Assembly>();
            assemblies.Add(typeof(MainForm).Assembly);
            // The iterator runs lazily, so these load when the constructor's loop starts; a .dll
            // that is not a managed assembly makes LoadFrom throw.
            foreach (String path in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                assemblies.Add(Assembly.LoadFrom(path));
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    // Types then lists the types that loaded and null for each that failed, hence
                    // the null test below.
                    types = e.Types;
                }
                foreach (Type type in types)
                {
                    if (type != null && type.IsPublic && !type.IsAbstract && typeof(DocumentWindow).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                        yield return type;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (File.Exists(LayoutPath))
                dockPanel.LoadFromXml(LayoutPath, DeserializeDockContent);
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            Directory.CreateDirectory(Path.GetDirectoryName(LayoutPath));
            dockPanel.SaveAsXml(LayoutPath);
        }

        /// <summary>
        /// The persist string is the window's type name, a colon, and its configuration.
        /// </summary>
        private IDockContent DeserializeDockContent(String persistString)
        {
            // IndexOf takes the first colon, so the configuration may hold colons: "A.B:x:y" gives
            // type "A.B" and configuration "x:y". A string with no colon gives -1, and Substring
            // throws.
            int colon = persistString.IndexOf(':');
            Type windowType;
            // A kind not registered at startup yields null for that entry.
            if (!m_WindowTypes.TryGetValue(persistString.Substring(0, colon), out windowType))
                return null;
            DocumentWindow window = (DocumentWindow)Activator.CreateInstance(windowType);
            window.ParsePersistString(persistString.Substring(colon + 1));
            return window;
        }
    }
}
