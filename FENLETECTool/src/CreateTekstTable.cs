/*
 * Holds the statement creating the tekst table, whose auto-increment id is indexed by a UNIQUE
 * key; Create() returns a fresh instance's Queries.
 */
namespace FENLETEC.Tool
{
    public sealed class CreateTekstTable : DataBaseQueries
    {
        public CreateTekstTable()
        {
            queries = new FENLETEC.DataBase.Queries("CREATE TABLE tekst ( id_tekstu BIGINT NOT NULL AUTO_INCREMENT, tresc LONGTEXT NOT NULL, komentarz TEXT, UNIQUE KEY id_tekstu (id_tekstu))");
 
        }

        public static FENLETEC.DataBase.Queries Create()
        {
            return new CreateTekstTable().Queries;
        }
    }
}
