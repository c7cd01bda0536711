// Stand-in for the client platform (ZJGL_ZJ.Pub.Control): shared helpers of the fund-management forms.
using System;
using System.Data;
using System.Windows.Forms;
using Zalsatix.GS.Public.Biz.Control;

namespace Zalsatix.ZJGL_ZJ.Pub.Control
{
    public class ZJPubFunction { }
    public class FormateDataSource { }
    public class ZJPubFunction_DateTime { }
    public class ExceptionWnd { }
    public class MyMessageBox { }
}
