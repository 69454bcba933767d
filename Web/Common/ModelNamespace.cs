// Pages import DALTELIX.Model (075 Admin/Main.aspx and others) but use no type from it;
// the declaration only makes the namespace exist.
namespace DALTELIX.Model
{
}
