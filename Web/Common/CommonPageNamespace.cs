// 122 orderedit.aspx.cs imports DALTELIX.Common.Page but uses no type from it;
// the declaration only makes the namespace exist.
namespace DALTELIX.Common.Page
{
}
