// 216 departmentmanagement.aspx.cs imports WIS.Common.Utilities but uses no type from it;
// the declaration only makes the namespace exist.
namespace WIS.Common.Utilities
{
}
