/// <summary>
/// The names of the game's object pools (GameObjectPool.GetPool); the built files name none yet.
/// </summary>
public enum PoolName
{
}
