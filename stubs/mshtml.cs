/*
 * Stand-in for the COM interop assembly of the Windows HTML engine (mshtml), which no registry
 * serves: TMYL.cs names the namespace and calls nothing of it, so the namespace stays empty.
 */
namespace mshtml
{
}
