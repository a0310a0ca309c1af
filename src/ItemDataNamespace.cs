// Imported by CraftingMainPanelPrefab and CraftingItemDetailsPrefab; nothing in it is used.
namespace ThriveXData
{
}
