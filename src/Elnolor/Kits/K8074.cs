/*
 * Declares an empty K8074 class in the Elnolor.Kits namespace; it has no members.
 */
namespace Elnolor.Kits
{
    class K8074
    {
    }
}
