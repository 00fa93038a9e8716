/*
 * Base class for profile modules, each of which keeps one T object and moves it to and from a JSON
 * file inside a given directory; the subclass names the file. Save runs the Presave hook and then
 * writes Internal. Load reads through LoadJson, installs the result or a fresh T, and then always
 * calls PostLoad with the load status, so subclasses can react after Internal has been replaced.
 * Subclasses also choose the type-name handling and an optional error handler for deserialisation.
 */
using System;
using System.IO;
using SeltaVel.Core.JsonPlus;
using SeltaVel.Core.Logger;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace SeltaVel.PlayerProfiles
{
    public abstract class ProfileModule <T> : IProfileModule where T : new()
    {
        protected T Internal;
        public abstract ModuleType ModuleType { get; }

        /// <summary>
        /// Internal starts as a default T, so properties that forward to it work before any Load.
        /// </summary>
        protected ProfileModule ()
        {
            Internal = new T ();
        }

        public void Save (DirectoryInfo directory)
        {
            Presave ();
            SaveJson (directory, Internal);
        }

        protected virtual void Presave ()
        {
        }

        public T GetInternalData ()
        {
            return Internal;
        }

        /// <summary>
        /// Internal is non-null afterwards whatever the status. A null result becomes a new T, and
        /// a failed read also gives a new T before PostLoad sees Failed.
        /// </summary>
        public void Load (DirectoryInfo directory)
        {
            LoadStatus res = LoadJson (directory, out T loaded);
            if (res != LoadStatus.Failed)
            {
                // ReSharper disable once CompareNonConstrainedGenericWithNull
                Internal = loaded == null ? new T () : loaded;

                PostLoad (res);
            }
            else
            {
                Internal = new T ();

                PostLoad (LoadStatus.Failed);
            }
        }

        public virtual void PostLoad (LoadStatus loadStatus)
        {
        }


        protected virtual TypeNameHandling NameHandlingMethod => TypeNameHandling.Auto;

        /// <summary>
        /// Writes indented JSON with default values included and no reference tracking; errors from
        /// the write are not caught here, so they reach the caller of Save.
        /// </summary>
        protected void SaveJson (DirectoryInfo dir, object toSave)
        {
            var fullPath = Path.Combine (dir.ToString (), FilenameAndExtension);

            Core.JsonPlus.Helper.Write (
                    fullPath,
                    toSave,
                    NameHandlingMethod,
                    Formatting.Indented,
                    PreserveReferencesHandling.None,
                    DefaultValueHandling.Include
                    );
        }

        /// <summary>
        /// Has three outcomes: a file that is read gives Loaded, a missing file gives New, and any
        /// exception while converting is logged and gives Failed. In the last two cases, loaded is
        /// a new T.
        /// </summary>
        protected virtual LoadStatus LoadJson (DirectoryInfo dir, out T loaded)
        {
            var fullPath = Path.Combine (dir.ToString (), FilenameAndExtension);
            
            if (File.Exists (fullPath))
            {
                try
                {
                    loaded = Core.JsonPlus.Helper.Convert<T> (
                        fullPath,
                        NameHandlingMethod,
                        PreserveReferencesHandling.None,
                        Handler
                    );

                    return LoadStatus.Loaded;
                }
                catch (Exception e)
                {
                    AdvLogger.LogException(
                        "Tried to load profile module " + GetType().FullName + " from file '" + fullPath + "' but JSON threw an exception. Creating a new profile module.", e);
                    loaded = new T();
                    return LoadStatus.Failed;
                }
            }

            loaded = new T();
            return LoadStatus.New;
        }

        protected virtual EventHandler<Newtonsoft.Json.Serialization.ErrorEventArgs> Handler => null;

        public virtual ModuleTypeSpecific ModuleTypeSpecific => ModuleTypeSpecific.Unset;

        protected abstract string FilenameAndExtension { get; }

        public string GetFilenameAndExtension () => FilenameAndExtension;
    }
}
