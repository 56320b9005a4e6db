// Stand-in for FunctionBundleEntity of the MES client framework: the function that the shell hands a
// module in its Tag. The module reads none of its members.
namespace MES.Modules
{
    public class FunctionBundleEntity
    {
    }
}
