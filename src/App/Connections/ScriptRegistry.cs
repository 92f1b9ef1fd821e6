namespace App.Connections
{
  /// <summary>
  /// Maps a connection name to its CatalogOptions; the Hashtable is not synchronized, and
  /// GetInstance's lazy creation is not either.
  /// </summary>
  public class ScriptRegistry
  {
    /// <Summary>
    ///  Since there are possibly more than one connection active at any time, each connection will have its own instance.
    /// Instances are obtained via a unique name (connection name).
    /// The single instance of this class will be used as a static factory.
    /// </Summary>
    
    // instance keeper
    private static ScriptRegistry instance;

    public void Register(string name, CatalogOptions options)
    {
      // New insert is ignored if the name already exists.
      if (entries.Contains(name))
        return;
      entries.Add(name, options);
    }

    public bool IsRegistered(string name)
    {
      return entries.Contains(name);
    }

    public CatalogOptions Lookup(string name)
    {
      // An unknown name gives null from the Hashtable; a null name throws ArgumentNullException.
      return entries[name] as CatalogOptions;
    }

    // static keeper of arbitrary instance
    public static ScriptRegistry GetInstance()
    {
      return instance ?? (instance = new ScriptRegistry());
    }

    // Collection of entries
    private readonly System.Collections.Hashtable entries = new System.Collections.Hashtable();
  }
}
