/// <summary>
/// Base of the controllers: Instance is created on first use.
/// </summary>
public class Singleton<T> where T : class, new() {

    private static T _instance;

    public static T Instance {
        get { return _instance ?? (_instance = new T()); }
    }
}
