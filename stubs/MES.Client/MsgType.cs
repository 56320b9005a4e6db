// Stand-in for MsgType of the MES client framework: the kinds of message that the module shows.
namespace MES.Core
{
    public enum MsgType
    {
        OK,
        Error
    }
}
