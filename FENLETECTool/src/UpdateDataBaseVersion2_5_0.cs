/*
 * Builds the MySQL statement list that brings an existing database to schema 2.5.0. Three further
 * classes define single tables in the same Create() pattern. The upgrade appends the CREATE lists
 * of six tables, then adds columns, backfills them from existing rows and adds indexes. The
 * statements rely on list order: a column is added before the UPDATE that fills it, and each
 * temporary table is dropped before the next block recreates that name. The fee flag backfill
 * reads the sd, pcc and status values seeded in rodzaj.
 */
namespace FENLETEC.Tool {
    public sealed class CreateZalacznikTable : DataBaseQueries {
        public CreateZalacznikTable() {
            // rozmiar is MEDIUMINT UNSIGNED, so it holds at most 16777215, which is also the
            // largest byte length a MEDIUMBLOB such as dane_binarne can store. Only the id is
            // unique, so one czynnosc can have many rows.
            queries = new DataBase.Queries("CREATE TABLE zalacznik (id_zalacznika BIGINT AUTO_INCREMENT PRIMARY KEY, id_czynnosci BIGINT NOT NULL, nazwa TEXT, komentarz TEXT, rozmiar MEDIUMINT UNSIGNED NOT NULL, dane_binarne MEDIUMBLOB)");
        }

        public static DataBase.Queries Create() { return new CreateZalacznikTable().Queries; }
    }

    public sealed class CreateUstawieniaIniTable : DataBaseQueries {
        public CreateUstawieniaIniTable() {
            // plik and rozmiar use the same size bound as zalacznik. nazwa and tworca default to
            // '', but data has no default and must be given.
            queries = new DataBase.Queries("CREATE TABLE ustawienia_ini (id_ust_ini BIGINT(20) NOT NULL AUTO_INCREMENT PRIMARY KEY, nazwa VARCHAR(50) NOT NULL DEFAULT '', tworca VARCHAR(30) NOT NULL DEFAULT '', data DATETIME NOT NULL, rozmiar MEDIUMINT UNSIGNED NOT NULL, plik MEDIUMBLOB)");
        }

        public static DataBase.Queries Create() { return new CreateUstawieniaIniTable().Queries; }
    }

    public sealed class UpdateDataBaseVersion2_5_0 : DataBaseQueries {
        public UpdateDataBaseVersion2_5_0() {
            queries = new DataBase.Queries();
            // Each Create() builds its own list, and AddRange appends its statements in call
            // order, so these six tables are created before any column change below.
            queries.AddRange(CreateKPTable.Create());
            queries.AddRange(CreateKWTable.Create());
            queries.AddRange(CreatePowiazanieKasaFakturaTable.Create());
            queries.AddRange(CreateRaportKasowyTable.Create());
            queries.AddRange(CreateKlientKasaTable.Create());
            queries.AddRange(CreatePrzelewTable.Create());

            // The new column is NOT NULL with default '', so existing rows start empty until the
            // next two updates fill it.
            queries.Add("ALTER IGNORE TABLE powiazanie_czynnosc_faktura ADD COLUMN tytul_oplaty TEXT NOT NULL DEFAULT ''");
            // Rows whose czynnosc has a non-empty tytul get 'Za Rep. A nr ', numer_repertorium, a
            // space and the title: numer 12 with tytul 'Umowa' gives 'Za Rep. A nr 12 Umowa'. This
            // WHERE and the next one split rows on tytul, so each linked row is written by exactly
            // one of them.
            queries.Add("UPDATE IGNORE powiazanie_czynnosc_faktura AS p, czynnosc AS c SET tytul_oplaty=CONCAT('Za Rep. A nr ',numer_repertorium,' ',tytul) WHERE p.id_czynnosci=c.id_czynnosci AND tytul IS NOT NULL AND tytul!=''");
            // When tytul is NULL or empty, tresc is used. TRIM strips spaces at both ends, and the
            // C# \n puts a real newline into the SQL literal, which is replaced by a space. A
            // single REPLACE pass turns each pair of spaces into one, so four spaces become two,
            // not one.
            queries.Add("UPDATE IGNORE powiazanie_czynnosc_faktura AS p, czynnosc AS c SET tytul_oplaty=CONCAT('Za Rep. A nr ',numer_repertorium,' ',REPLACE(REPLACE(TRIM(tresc),'\n',' '),'  ',' ')) WHERE p.id_czynnosci=c.id_czynnosci AND (tytul IS NULL OR tytul='')");

            // AFTER fixes where the column sits. The UPDATE that follows has no WHERE, so every
            // ostatnie_id row gets 1.
            queries.Add("ALTER TABLE ostatnie_id ADD COLUMN id_klienta_kasy BIGINT NOT NULL AFTER id_klienta_archiwum");
            queries.Add("UPDATE ostatnie_id SET id_klienta_kasy='1'");

            // id_korygujacej and id_korygowanej default to 0 for existing invoices.
            queries.Add("ALTER IGNORE TABLE faktura ADD COLUMN oplata_za_ksiege DOUBLE AFTER oplata_pcc");
            queries.Add("ALTER IGNORE TABLE faktura ADD COLUMN id_korygujacej BIGINT NOT NULL DEFAULT '0'");
            queries.Add("ALTER IGNORE TABLE faktura ADD COLUMN id_korygowanej BIGINT NOT NULL DEFAULT '0'");

            // The three flags start as 'N' for every existing fee, and only the blocks below set
            // some of them to 'Y'.
            queries.Add("ALTER IGNORE TABLE oplata ADD COLUMN do_zestawienia_sd CHAR(1) NOT NULL DEFAULT 'N'");
            queries.Add("ALTER IGNORE TABLE oplata ADD COLUMN do_zestawienia_pcc CHAR(1) NOT NULL DEFAULT 'N'");
            queries.Add("ALTER IGNORE TABLE oplata ADD COLUMN do_zestawienia_ug CHAR(1) NOT NULL DEFAULT 'N'");

            // temp holds the czynnosc ids linked to a kind with sd=1 and status=1, and temp2 holds
            // their fees, which the UPDATE marks. With the seeded kinds, a fee whose czynnosc is
            // linked to id_rodzaju 20 (code 117) gets 'Y', while one linked only to id 1 (status
            // 2) stays 'N'. A czynnosc linked to several such kinds appears more than once, which
            // only repeats the same assignment.
            queries.Add("CREATE TEMPORARY TABLE temp SELECT id_czynnosci FROM powiazanie_czynnosc_rodzaj JOIN rodzaj USING(id_rodzaju) WHERE sd=1 AND rodzaj.status=1");
            queries.Add("CREATE TEMPORARY TABLE temp2 SELECT id_oplaty FROM oplata JOIN temp USING(id_czynnosci)");
            queries.Add("UPDATE oplata, temp2 SET do_zestawienia_sd='Y' WHERE oplata.id_oplaty=temp2.id_oplaty");
            // Both temporary tables are dropped so the pcc block can recreate them under the same
            // names, since CREATE TEMPORARY TABLE fails on a name that already exists.
            queries.Add("DROP TABLE temp");
            queries.Add("DROP TABLE temp2");

            // Same steps as the sd block, keyed on pcc=1.
            queries.Add("CREATE TEMPORARY TABLE temp SELECT id_czynnosci FROM powiazanie_czynnosc_rodzaj JOIN rodzaj USING(id_rodzaju) WHERE pcc=1 AND rodzaj.status=1");
            queries.Add("CREATE TEMPORARY TABLE temp2 SELECT id_oplaty FROM oplata JOIN temp USING(id_czynnosci)");
            queries.Add("UPDATE oplata, temp2 SET do_zestawienia_pcc='Y' WHERE oplata.id_oplaty=temp2.id_oplaty");
            queries.Add("DROP TABLE temp");
            queries.Add("DROP TABLE temp2");

            // The ug flag comes from the amount rather than from rodzaj.ug: any fee with
            // oplata_skarbowa above zero is marked, and a zero or NULL amount stays 'N'.
            queries.Add("UPDATE oplata SET do_zestawienia_ug='Y' WHERE oplata_skarbowa>0");

            queries.Add("ALTER IGNORE TABLE karta_transakcji MODIFY COLUMN transmisja TEXT NOT NULL DEFAULT ''");
            // wydruk has to exist before the three updates below write to it.
            queries.Add("ALTER IGNORE TABLE karta_transakcji ADD COLUMN wydruk CHAR(1) NOT NULL DEFAULT 'N'");
            // This and the next two updates move a standalone 'D' token out of transmisja into
            // wydruk='Y'. They cover, in this order, the value 'D' on its own, ' D' at the end and
            // 'D ' at the start; only those two characters are cut, so for example 'X D' becomes
            // 'X', and 'D X D' loses the token at both ends and becomes 'X'.
            queries.Add("UPDATE IGNORE karta_transakcji SET wydruk='Y', transmisja='' WHERE transmisja LIKE 'D'");
            queries.Add("UPDATE IGNORE karta_transakcji SET wydruk='Y', transmisja=LEFT(transmisja,CHAR_LENGTH(transmisja)-2) WHERE transmisja LIKE '% D'");
            queries.Add("UPDATE IGNORE karta_transakcji SET wydruk='Y', transmisja=SUBSTRING(transmisja,3) WHERE transmisja LIKE 'D %'");

            // These columns and the notary columns after them all have defaults, so existing
            // uslugodawca rows get '' and, for data_urodzenia_notariusza, '1900-01-01'.
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN wojewodztwo_zamieszkania VARCHAR(100) NOT NULL DEFAULT ''");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN powiat_zamieszkania VARCHAR(100) NOT NULL DEFAULT ''");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN gmina_zamieszkania VARCHAR(100) NOT NULL DEFAULT ''");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN ulica_zamieszkania VARCHAR(100) NOT NULL DEFAULT ''");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN nr_domu_zamieszkania VARCHAR(10) NOT NULL DEFAULT ''");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN nr_lokalu_zamieszkania VARCHAR(10) NOT NULL DEFAULT ''");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN miejscowosc_zamieszkania VARCHAR(100) NOT NULL DEFAULT ''");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN kod_pocztowy_zamieszkania VARCHAR(6) NOT NULL DEFAULT ''");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN poczta_zamieszkania VARCHAR(100) NOT NULL DEFAULT ''");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN data_urodzenia_notariusza DATE NOT NULL DEFAULT '1900-01-01'");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN imie_ojca_notariusza VARCHAR(100) NOT NULL DEFAULT ''");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN imie_matki_notariusza VARCHAR(100) NOT NULL DEFAULT ''");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN pesel_notariusza VARCHAR(11) NOT NULL DEFAULT ''");

            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN poczta VARCHAR(100) NOT NULL DEFAULT '' AFTER kod_pocztowy");
            // ug01 to ug06 are TEXT with no default, so they stay NULL until the update below.
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN ug01 TEXT");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN ug02 TEXT");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN ug03 TEXT");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN ug04 TEXT");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN ug05 TEXT");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN ug06 TEXT");
            // This UPDATE has no WHERE, so every uslugodawca row gets the same six texts,
            // replacing any values already stored.
            queries.Add("UPDATE IGNORE uslugodawca SET ug01='dnia', ug02='Urząd', ug03='Nr karty kontrolnej 1', ug04='INFORMACJA', ug05='o należnościach wpłaconych przez płatnika z tytułu opłaty skarbowej', ug06='Oświadczam, że powyższa kwota zgodna jest z kwotą wkazaną w prowadzonym rejestrze'");

            // Indexes id_czynnosci and id_wypisu in the two link tables, so rows can be found by
            // those columns without a full scan.
            queries.Add("ALTER IGNORE TABLE powiazanie_czynnosc_klient ADD INDEX (id_czynnosci)");
            queries.Add("ALTER IGNORE TABLE powiazanie_czynnosc_wypis ADD INDEX (id_wypisu)");
        }

        /// <summary>
        /// Returns the complete upgrade list, built on a new instance at each call.
        /// </summary>
        public static DataBase.Queries Create() { return new UpdateDataBaseVersion2_5_0().Queries; }
    }

    public sealed class CreatePowiazanieCzynnoscRodzajTable : DataBaseQueries {
        public CreatePowiazanieCzynnoscRodzajTable() {
            // No unique constraint covers the pair of ids, so one czynnosc can be linked to
            // several kinds, or to the same kind twice. czy_nadrzedny is a 0/1 flag on each link.
            // The 2.5.0 update joins this table to rodzaj through id_rodzaju.
            queries = new DataBase.Queries("CREATE TABLE powiazanie_czynnosc_rodzaj (id_powiazania BIGINT NOT NULL AUTO_INCREMENT, id_czynnosci BIGINT NOT NULL, id_rodzaju BIGINT NOT NULL, czy_nadrzedny TINYINT(1) NOT NULL, UNIQUE(id_powiazania))");
        }

        public static DataBase.Queries Create() { return new CreatePowiazanieCzynnoscRodzajTable().Queries; }
    }
}
