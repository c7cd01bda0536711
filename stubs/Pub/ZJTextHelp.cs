// Stand-in for the client platform (ZJGL_ZJ.Pub.Control): the help box of the fund forms, which
// also lists further columns (OtherDBFields) and keeps the picked result.
using Zalsatix.GS.Public.Biz.Control;

namespace Zalsatix.ZJGL_ZJ.Pub.Control
{
    public class ZJTextHelp : TextHelp
    {
        public object ColType { get; set; }
        public HelpResultInfo[] HelpResult { get; set; }
        public int OtherColCount { get; set; }
        public string OtherColumnWidth { get; set; }
        public object OtherDsFields { get; set; }
        public string OtherHeadText { get; set; }

        protected override void Pick(System.Data.DataRow pick)
        {
            base.Pick(pick);
            HelpResult = new[] { new HelpResultInfo { Oid = OidValue, Code = CodeValue, Name = NameValue } };
        }
    }
}
