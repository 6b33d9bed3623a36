/// <summary>
/// The one instance of T, made on first use. Managers set themselves up in Initialize and tear
/// down in Uninitialize, which the game's lifecycle calls.
/// </summary>
public class Singleton<T> where T : new()
{
    static T m_instance;

    public static T Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new T();
            }

            return m_instance;
        }
    }

    public virtual void Initialize()
    {
    }

    public virtual void Uninitialize()
    {
    }

    /// <summary>Sets the manager's data back to its start (a manager that has any overrides it).</summary>
    protected virtual void OnReset()
    {
    }
}
