/*
 * Reads a ProgID's key under HKEY_CLASSES_ROOT and lists its shell verbs with their command lines.
 * Exists only checks that the key opens, while GetVerbs walks ProgID\shell\<verb>\command and
 * keeps each verb whose command default value is non-empty. Every read of Verbs queries the
 * registry again and returns a new array.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;

namespace WelreLin.Helpers.FileAssociation
{
    public class CustomProgramAssociationInfo
    {
        protected readonly string progId;

        public CustomProgramAssociationInfo(string progId)
        {
            // Null throws, but an empty string is accepted and later reported as not existing.
            this.progId = progId ?? throw new ArgumentNullException(nameof(progId));
        }

        public string ProgID
        {
            get { return progId; }
        }

        public bool Exists
        {
            get
            {
                // An empty ProgID counts as absent without touching the registry.
                if (string.IsNullOrEmpty(progId))
                {
                    return false;
                }

                try
                {
                    using (RegistryKey progIdKey = Registry.ClassesRoot.OpenSubKey(progId, false))
                    {
                        return progIdKey != null;
                    }
                }
                catch
                {
                    // Exceptions such as denied access are reported as a missing key.
                    return false;
                }
            }
        }
        public ProgramVerb[] Verbs
        {
            get
            {
                return GetVerbs();
            }
        }
        protected ProgramVerb[] GetVerbs()
        {
            if (!Exists)
            {
                return Array.Empty<ProgramVerb>();
            }

            var verbs = new List<ProgramVerb>();

            try
            {
                // The parameterless OpenSubKey opens read-only; a ProgID with no shell subkey
                // simply has no verbs.
                using (var progIdKey = Registry.ClassesRoot.OpenSubKey(progId))
                using (var shellKey = progIdKey?.OpenSubKey("shell", false))
                {
                    if (shellKey == null)
                    {
                        return verbs.ToArray();
                    }

                    foreach (var verbName in shellKey.GetSubKeyNames())
                    {
                        using (var verbKey = shellKey.OpenSubKey(verbName))
                        using (var commandKey = verbKey?.OpenSubKey("command"))
                        {
                            // DoNotExpandEnvironmentNames keeps references like %SystemRoot%
                            // unexpanded, so the command appears as stored. A missing command key
                            // or value gives null or an empty string, and that verb is skipped.
                            var command = commandKey?.GetValue("", "", RegistryValueOptions.DoNotExpandEnvironmentNames)?.ToString();
                            if (!string.IsNullOrEmpty(command))
                            {
                                verbs.Add(new ProgramVerb(verbName, command));
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception during the walk discards verbs already collected, so the caller
                // gets an empty array rather than a partial list.
                return Array.Empty<ProgramVerb>();
            }

            return verbs.ToArray();
        }
    }
}
