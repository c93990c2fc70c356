/*
 * Holds two serializable sets of matching criteria: one for a window (class name, process name,
 * window text) and one for a file load (file name, process name). Each can be filled from the
 * named values of a registry key, defaulting to "*", or from strings passed in directly.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace WorkSureCommon
{
    [Serializable()]
    public class WindowSearching
    {
        private string m_className;
        private string m_processName;
        private string m_windowText;
        
        public string ClassName
        {
            get { return m_className; }
            set { m_className = value; }
        }

        public string ProcessName
        {
            get { return m_processName; }
            set { m_processName = value; }
        }

        public string WindowText
        {
            get { return m_windowText; }
            set { m_windowText = value; }
        }
        /// <summary>
        /// Windows Searching object constructor.
        /// </summary>
        /// <param name="k">Windows Registry Key object</param>
        public WindowSearching(RegistryKey k)
        {
            // GetValue returns "*" when the named value is absent, but a value of another kind,
            // such as a DWORD, becomes null through the as cast instead of throwing.
            m_className = k.GetValue("ClassName", "*") as string;
            m_processName = k.GetValue("ProcessName", "*") as string;
            m_windowText = k.GetValue("WindowText", "*") as string;
        }
        /// <summary>
        /// Stores the given strings unchanged, nulls included, with no "*" default applied.
        /// </summary>
        public WindowSearching(string className, string processName, string windowText)
        {
            m_className = className;
            m_processName = processName;
            m_windowText = windowText;
        }
    }
    [Serializable()]
    public class FileLoading
    {
        private string m_filename;
        private string m_processName;
        public string Filename
        {
            get { return m_filename; }
            set { m_filename = value; }
        }

        public string ProcessName
        {
            get { return m_processName; }
            set { m_processName = value; }
        }
        /// <summary>
        /// File Loading object constructor.
        /// </summary>
        /// <param name="k">Windows Registry Key object</param>
        public FileLoading(RegistryKey k)
        {
            // Reads like the WindowSearching constructor: missing values come back as "*" and
            // non-string values as null.
            m_filename = k.GetValue("Filename", "*") as string;
            m_processName = k.GetValue("ProcessName", "*") as string;
        }
        public FileLoading(string filename, string processName)
        {
            m_filename = filename;
            m_processName = processName;
        }
    }
}
