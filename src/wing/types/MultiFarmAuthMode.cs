namespace com.obrotro.wing.types
{
    /// <summary>
    /// How credentials are checked against several farms: ANY tries farms until one accepts, ALL asks every farm and skips the ones that are down, FIRST stops at the first answer or failure.
    /// </summary>
    public sealed class MultiFarmAuthMode
    {
        public static readonly MultiFarmAuthMode ANY = new MultiFarmAuthMode("Any");
        public static readonly MultiFarmAuthMode ALL = new MultiFarmAuthMode("All");
        public static readonly MultiFarmAuthMode FIRST = new MultiFarmAuthMode("First");

        private readonly System.String text;

        private MultiFarmAuthMode(System.String text)
        {
            this.text = text;
        }

        public override System.String ToString()
        {
            return text;
        }
    }
}
