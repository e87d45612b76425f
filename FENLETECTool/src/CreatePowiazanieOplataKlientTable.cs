/*
 * Holds the statement creating powiazanie_oplata_klient, with one required fee id and five
 * nullable client-id columns; the UNIQUE constraint on id_powiazania gives MySQL the key that
 * AUTO_INCREMENT requires. Create() returns a fresh instance's Queries.
 */
namespace FENLETEC.Tool
{
    public sealed class CreatePowiazanieOplataKlientTable : DataBaseQueries
    {
        public CreatePowiazanieOplataKlientTable()
        {
            queries = new FENLETEC.DataBase.Queries("CREATE TABLE powiazanie_oplata_klient (id_powiazania BIGINT NOT NULL AUTO_INCREMENT, id_oplaty BIGINT(20) NOT NULL, id_klienta_do_sd BIGINT(20), id_klienta_do_pcc BIGINT(20), id_klienta_do_ug BIGINT(20), id_klienta_do_os BIGINT(20), id_klienta_do_odkw BIGINT(20), UNIQUE(id_powiazania))");
        }

        public static FENLETEC.DataBase.Queries Create()
        {
            return new CreatePowiazanieOplataKlientTable().Queries;
        }
    }
}
