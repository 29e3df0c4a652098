// Stand-in for ADOX (the Jet catalogue COM library): placeholder until the SQLite stand-in lands.
namespace ADOX
{
    class CatalogClass
    {
        public object Create(string ConnectString) { return null; }
    }
}
