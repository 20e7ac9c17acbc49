using System;
using System.IO;
using System.Reflection;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// An engine library loaded at run time from FPathedEngine (a path relative to the current
    /// directory, written with '\' as in Windows; when the file is not there, the program's folder is
    /// tried). The library's engine is its public class with a method
    /// Execute(string aCommandXML, Action&lt;string&gt; aOnReply); one instance is made per wrapper.
    /// </summary>
    public partial class TWinSQLTuningBaseCOMWrapper : TSQLTuningBaseCOMWrapper
    {
        protected string FPathedEngine;

        private readonly object FLoadLock = new object();
        private object FEngine;
        private MethodInfo FExecute;

        /// <summary>The engine library's file, as found.</summary>
        public string EngineFile
        {
            get { return ResolveEngineFile(); }
        }

        public override void Execute(string aCommandXML, Action<string> aOnReply)
        {
            EnsureLoaded();
            try
            {
                FExecute.Invoke(FEngine, new object[] { aCommandXML, aOnReply });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException ?? ex;
            }
        }

        private void EnsureLoaded()
        {
            lock (FLoadLock)
            {
                if (FEngine != null)
                    return;
                if (string.IsNullOrEmpty(FPathedEngine))
                    throw new InvalidOperationException(GetType().Name + ": no engine library is set.");
                string file = ResolveEngineFile();
                if (!File.Exists(file))
                    throw new FileNotFoundException("The engine library was not found.", file);
                Assembly library = Assembly.LoadFrom(file);
                foreach (Type type in library.GetExportedTypes())
                {
                    if (!type.IsClass || type.IsAbstract)
                        continue;
                    MethodInfo execute = type.GetMethod("Execute", new[] { typeof(string), typeof(Action<string>) });
                    if (execute != null && type.GetConstructor(Type.EmptyTypes) != null)
                    {
                        FEngine = Activator.CreateInstance(type);
                        FExecute = execute;
                        return;
                    }
                }
                throw new InvalidOperationException(file + " holds no engine (a class with Execute(string, Action<string>)).");
            }
        }

        private string ResolveEngineFile()
        {
            string relative = (FPathedEngine ?? string.Empty).Replace('\\', Path.DirectorySeparatorChar);
            if (relative.StartsWith("." + Path.DirectorySeparatorChar))
                relative = relative.Substring(2);
            string inCurrent = Path.GetFullPath(Path.Combine(Directory.GetCurrentDirectory(), relative));
            if (File.Exists(inCurrent))
                return inCurrent;
            string inProgram = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relative));
            return File.Exists(inProgram) ? inProgram : inCurrent;
        }
    }
}
