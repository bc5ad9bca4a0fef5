// Stand-ins for TextMeshPro (TMPro) and the game's Service namespace: imported by the scripts, never used.
namespace TMPro {
}

namespace Service {
}
