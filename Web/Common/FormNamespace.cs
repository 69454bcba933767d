// 163 ReASetEdit.aspx.cs imports DALTELIX.Form and DALTELIX.Common but uses no type from them;
// the declarations only make the namespaces exist.
namespace DALTELIX.Form
{
}

namespace DALTELIX.Common
{
}
