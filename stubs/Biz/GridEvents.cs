// Stand-in for the client platform (Biz.Control): the events of the list-and-card base form.
using System;
using System.ComponentModel;
using System.Data;

namespace Zalsatix.GS.Public.Biz.Control
{
    public class GridEventArgs : EventArgs
    {
        public DataRow Row;
    }
    public delegate void GridOptEventHandler(object sender, GridEventArgs e);
    public delegate void GridLoadEventHandler(object sender, EventArgs e);

    public class GridDataEventArgs : EventArgs
    {
        public DataSet newDataSet;
        public int RecordCount;
    }
    public delegate void GridDataEventHandler(object sender, GridDataEventArgs e);

    public class GridCardEventArgs : EventArgs
    {
        public DataTable Table;
    }
    public delegate void GridCardEventHandler(object sender, GridCardEventArgs e);

    public class GridCancelEventArgs : CancelEventArgs
    {
        public DataRow Row;
    }
    public delegate void GridCancelEventHandler(object sender, GridCancelEventArgs e);

    public class GridSaveEventArgs : EventArgs
    {
        public DataRow Row;
    }
    public delegate void GridSaveEventHandler(object sender, GridSaveEventArgs e);
}
