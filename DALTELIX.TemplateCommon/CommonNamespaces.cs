// IndexPage.cs and IntegralToGiftPage.cs import these two namespaces but use no type from them;
// the declarations only make the namespaces exist.
namespace DALTELIX.Common
{
}

namespace DALTELIX.WEB.Common
{
}
