namespace Valrovio.Framework.Database
{
    /// <summary>Data access helpers (named by the sign-up form's using alias).</summary>
    public static class DataAccess
    {
    }
}
