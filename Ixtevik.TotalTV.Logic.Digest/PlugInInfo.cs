namespace Ixtevik.TotalTV.Logic.Digest
{
    public class PlugInInfo
    {
        public string plugInName_;
        public string plugInCopyrightName_;
        public string plugInVersion_;

        unsafe internal PlugInInfo(char* plugInName, char* plugInCopyrightName, char* plugInVersion)
        {
            this.plugInName_ = new string(plugInName);
            this.plugInCopyrightName_ = new string(plugInCopyrightName);
            this.plugInVersion_ = new string(plugInVersion);
        }

        public PlugInInfo()
        {
            plugInName_ = plugInCopyrightName_ = plugInVersion_ = "";
        }

        virtual internal PlugInInfo Assign(PlugInInfo info)
        {
            // Reference comparison skips self-assignment; a null info throws on the first field
            // read, and the instance is returned for chaining.
            if (this != info)
            {
                this.plugInName_ = info.plugInName_;
                this.plugInCopyrightName_ = info.plugInCopyrightName_;
                this.plugInVersion_ = info.plugInVersion_;
            }
            return this;
        }
    }
}
