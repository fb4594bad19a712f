// Stand-in for the EasyRoads3D road-building asset: only its namespace, which EnemyDetect names and uses nothing from.
namespace EasyRoads3D {
}
