// Stand-ins for the Prime31 and PathologicalGames plug-ins: the game's scripts only name their
// namespaces and call nothing in them, so each holds one empty marker class to exist.
namespace Prime31
{
	internal class Marker
	{
	}
}

namespace PathologicalGames
{
	internal class Marker
	{
	}
}
