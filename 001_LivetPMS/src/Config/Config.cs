// EmbMachine imports LivetPMS.Config; the program's constants it needs live in CONSTANTS
// (002_StitchExtension), so the namespace holds nothing.
namespace LivetPMS.Config
{
}
