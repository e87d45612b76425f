/*
 * Collects, in order, the statements for one schema upgrade. First come the creation statements of
 * seven tables, each appended from its helper's static Create(). Then ALTER IGNORE statements add
 * one column to autotext and change column types or defaults on faktura, informacja, klient and
 * uslugodawca. Create() returns the assembled collection from a fresh instance.
 */
using System.Collections.Generic;
using System.IO;
using FENLETEC.DataBase;

namespace FENLETEC.Tool
{
    public sealed class UpdateDataBaseVersion2_3_0 : DataBaseQueries
    {
        public UpdateDataBaseVersion2_3_0()
        {
            queries = new Queries();
            queries.AddRange(CreateBazaWspolnychDokumentowTable.Create());
            queries.AddRange(CreateListaTable.Create());
            queries.AddRange(CreateNaglowekTable.Create());
            queries.AddRange(CreateOplataDokTable.Create());
            queries.AddRange(CreateOplataDokListaTable.Create());
            queries.AddRange(CreateStopkaTable.Create());
            queries.AddRange(CreateTekstTable.Create());

            // Places oplataRodzaj right after the text column; existing autotext rows take the
            // string default '0'.
            queries.Add("ALTER IGNORE TABLE autotext ADD COLUMN oplataRodzaj VARCHAR(100) DEFAULT '0' AFTER text");
            queries.Add("ALTER IGNORE TABLE faktura MODIFY COLUMN numer_faktury VARCHAR(50) DEFAULT NULL");
            queries.Add("ALTER IGNORE TABLE faktura MODIFY COLUMN data_platnosci DATE");
            queries.Add("ALTER IGNORE TABLE informacja MODIFY COLUMN data DATETIME DEFAULT NULL");
            queries.Add("ALTER IGNORE TABLE informacja MODIFY COLUMN wersja VARCHAR(30) DEFAULT NULL");
            queries.Add("ALTER IGNORE TABLE informacja MODIFY COLUMN operacja VARCHAR(100) DEFAULT NULL");
            queries.Add("ALTER IGNORE TABLE informacja MODIFY COLUMN osoba VARCHAR(100) DEFAULT NULL");
            queries.Add("ALTER IGNORE TABLE informacja MODIFY COLUMN komentarz TEXT");
            // SET DEFAULT changes only what future inserts receive when the column is omitted;
            // values already stored in klient and uslugodawca stay as they are.
            queries.Add("ALTER IGNORE TABLE klient ALTER COLUMN rodzaj_dokumentu_tozsamosci SET DEFAULT 'DO'");
            queries.Add("ALTER IGNORE TABLE klient MODIFY COLUMN numer_konta VARCHAR(30)");
            queries.Add("ALTER IGNORE TABLE uslugodawca ALTER COLUMN kraj SET DEFAULT 'Polska'");
            queries.Add("ALTER IGNORE TABLE uslugodawca MODIFY COLUMN numer_konta VARCHAR(30)");
        }

        public static Queries Create()
        {
            return new UpdateDataBaseVersion2_3_0().Queries;
        }
    }
}
