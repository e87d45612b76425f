/*
 * Wraps the single MySQL statement that creates powiazanie_kasa_faktura with an auto-increment
 * primary key; Create() builds a throwaway instance and returns only its Queries.
 */
namespace FENLETEC.Tool
{
    public sealed class CreatePowiazanieKasaFakturaTable : DataBaseQueries
    {
        public CreatePowiazanieKasaFakturaTable()
        {
            queries = new FENLETEC.DataBase.Queries("CREATE TABLE powiazanie_kasa_faktura (id_powiazania BIGINT AUTO_INCREMENT PRIMARY KEY, id_kp BIGINT NOT NULL, id_faktury BIGINT NOT NULL, tytul_wplaty TEXT NOT NULL, wartosc DOUBLE NOT NULL)");
        }

        public static FENLETEC.DataBase.Queries Create()
        {
            return new CreatePowiazanieKasaFakturaTable().Queries;
        }
    }
}
