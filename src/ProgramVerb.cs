namespace WelreLin.Helpers.FileAssociation
{
    /// <summary>
    /// One shell verb of a ProgID: the name of its subkey under "shell" and the command stored
    /// as the default value of that subkey's "command" key.
    /// </summary>
    public class ProgramVerb
    {
        private readonly string name;
        private readonly string command;

        public ProgramVerb(string name, string command)
        {
            this.name = name;
            this.command = command;
        }

        public string Name
        {
            get { return this.name; }
        }

        public string Command
        {
            get { return this.command; }
        }
    }
}
