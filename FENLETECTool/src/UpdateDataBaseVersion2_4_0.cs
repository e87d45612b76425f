/*
 * Builds an ordered list of MySQL statements. They create two tables and fill them from
 * karta_transakcji, reduce osoba_giif to its two highest ids, add and widen columns, and zero-pad
 * stored numbers to fixed widths. Order matters: tables and columns exist before the statements
 * that fill them. The @a and @b session variables set by SELECT statements are read by later ones,
 * so the list must run in sequence on one connection.
 */
using System.Collections.Generic;
using FENLETEC.DataBase;

namespace FENLETEC.Tool
{
    public sealed class UpdateDataBaseVersion2_4_0 : DataBaseQueries
    {
        public UpdateDataBaseVersion2_4_0()
        {
            // The two new tables come first because the inserts below and the one near the end
            // write into them.
            queries = new Queries(CreatePowiazanieKTKATable.Create());
            queries.AddRange(CreateDaneKartyNotariuszaTable.Create());
            // Each of the three inserts turns one karta_transakcji reference column into link
            // rows, tagged 0 for id_podmiotu_wydajacego, 1 for id_podmiotu_w_imieniu and 2 for
            // id_beneficjenta; a zero id or one with no klient_archiwum match yields no row.
            queries.Add("INSERT INTO powiazanie_kt_ka (id_karty, id_klienta, rodzaj_podmiotu) SELECT kt.id_karty, ka.id_klienta, 0 FROM karta_transakcji AS kt, klient_archiwum AS ka WHERE (kt.id_podmiotu_wydajacego = ka.id_klienta) AND (kt.id_podmiotu_wydajacego <> 0);");
            queries.Add("INSERT INTO powiazanie_kt_ka (id_karty, id_klienta, rodzaj_podmiotu) SELECT kt.id_karty, ka.id_klienta, 1 FROM karta_transakcji AS kt, klient_archiwum AS ka WHERE (kt.id_podmiotu_w_imieniu = ka.id_klienta) AND (kt.id_podmiotu_w_imieniu <> 0);");
            queries.Add("INSERT INTO powiazanie_kt_ka (id_karty, id_klienta, rodzaj_podmiotu) SELECT kt.id_karty, ka.id_klienta, 2 FROM karta_transakcji AS kt, klient_archiwum AS ka WHERE (kt.id_beneficjenta = ka.id_klienta) AND (kt.id_beneficjenta <> 0);");
            // Keeps only the two highest osoba_giif ids: @a is the maximum, @b is the next one
            // below it, and every other row is deleted. With a single row, the second SELECT
            // returns nothing, so @b keeps its earlier session value (NULL in a fresh session) and
            // comparisons against NULL match no rows.
            queries.Add("SELECT @a:=MAX(id_osoby) FROM osoba_giif");
            queries.Add("SELECT @b:=id_osoby FROM osoba_giif WHERE id_osoby!=@a ORDER BY id_osoby DESC LIMIT 1");
            queries.Add("DELETE FROM osoba_giif WHERE id_osoby!=@a AND id_osoby!=@b");
            // Remaps card references below @b by parity. With ids 1 to 6, @a=6 and @b=5, so cards
            // pointing to 1 or 3 move to 5 and those pointing to 2 or 4 move to 6.
            queries.Add("UPDATE karta_transakcji SET id_osoby=@b WHERE id_osoby<@b AND MOD(id_osoby,2)=1");
            queries.Add("UPDATE karta_transakcji SET id_osoby=@a WHERE id_osoby<@b AND MOD(id_osoby,2)=0");
            queries.Add("ALTER IGNORE TABLE klient MODIFY COLUMN numer_konta VARCHAR(56)");
            queries.Add("ALTER IGNORE TABLE klient ADD COLUMN walidacja CHAR(1) NOT NULL DEFAULT '!'");
            queries.Add("ALTER IGNORE TABLE klient_archiwum MODIFY COLUMN numer_konta VARCHAR(56)");
            queries.Add("ALTER IGNORE TABLE klient_archiwum ADD COLUMN walidacja CHAR(1) NOT NULL DEFAULT '!'");
            queries.Add("ALTER IGNORE TABLE czynnosc ALTER COLUMN id_uslugodawcy SET DEFAULT 1");
            queries.Add("ALTER IGNORE TABLE karta_transakcji MODIFY COLUMN numer_ewidencyjny_transakcji VARCHAR(25)");
            queries.Add("ALTER IGNORE TABLE karta_transakcji ADD COLUMN blok CHAR(1)");
            queries.Add("ALTER IGNORE TABLE karta_transakcji ADD COLUMN transmisja VARCHAR(20)");
            queries.Add("ALTER IGNORE TABLE karta_transakcji MODIFY COLUMN numer_jednostki_organizacyjnej CHAR(8) DEFAULT '00000000'");
            queries.Add("ALTER IGNORE TABLE karta_transakcji MODIFY COLUMN id_podmiotu_wydajacego BIGINT NULL DEFAULT 0");
            queries.Add("ALTER IGNORE TABLE karta_transakcji MODIFY COLUMN id_podmiotu_w_imieniu BIGINT NULL DEFAULT 0");
            queries.Add("ALTER IGNORE TABLE karta_transakcji MODIFY COLUMN id_beneficjenta BIGINT NULL DEFAULT 0");
            queries.Add("ALTER IGNORE TABLE karta_transakcji MODIFY COLUMN numer_rejestracji_transakcji VARCHAR(12) NOT NULL DEFAULT '000000000001'");
            queries.Add("ALTER IGNORE TABLE ostatnie_id ADD COLUMN id_karty BIGINT NOT NULL DEFAULT 0 AFTER numer_faktury");
            queries.Add("ALTER IGNORE TABLE ostatnie_id DROP COLUMN numer_karty");
            queries.Add("ALTER IGNORE TABLE osoba_giif ADD COLUMN id_uslugodawcy BIGINT NOT NULL AFTER id_osoby");
            queries.Add("ALTER IGNORE TABLE uslugodawca MODIFY COLUMN numer_konta VARCHAR(56)");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN numer_jednostki_organizacyjnej VARCHAR(8) NOT NULL DEFAULT '00000000'");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN oznaczenie_instytucji_obowiazanej VARCHAR(5)");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN sciezka_do_zapisu VARCHAR(100) DEFAULT '.'");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN sciezka_do_aplikacji VARCHAR(100) DEFAULT '.'");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN przedrostek_numeru_dokumentu CHAR(3) DEFAULT 'RA/'");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN miejscowosc_karty VARCHAR(35)");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN jednostka_karty CHAR(3) DEFAULT 'PLN'");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN obywatelstwo_pwd_karty CHAR(2) DEFAULT 'PL'");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN kraj_pwd_karty CHAR(2) DEFAULT 'PL'");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN kraj_pwjd_karty CHAR(2) DEFAULT 'PL'");
            queries.Add("ALTER IGNORE TABLE uslugodawca ADD COLUMN kraj_b_karty CHAR(2) DEFAULT 'PL'");
            // @a is reused here for the lowest id_uslugodawcy, so from now on it no longer holds
            // the osoba_giif id; the czynnosc and osoba_giif updates below read this new value.
            queries.Add("SELECT @a:=MIN(id_uslugodawcy) FROM uslugodawca");
            queries.Add("UPDATE czynnosc SET id_uslugodawcy=@a WHERE id_uslugodawcy=0");
            // Left-pads each non-empty number with zeros to the 25 characters the widened column
            // allows, so '123' becomes 22 zeros followed by 123.
            queries.Add("UPDATE karta_transakcji SET numer_ewidencyjny_transakcji=RIGHT(CONCAT('0000000000000000000000000',numer_ewidencyjny_transakcji),25) WHERE numer_ewidencyjny_transakcji IS NOT NULL AND numer_ewidencyjny_transakcji!=''");
            // Appends the four-digit year of the joined rows' data column and keeps the rightmost
            // 25 characters, which drops the first four padding zeros; an empty number skipped
            // above becomes just the year.
            queries.Add("UPDATE karta_transakcji AS k, czynnosc AS c SET numer_ewidencyjny_transakcji=RIGHT(CONCAT(numer_ewidencyjny_transakcji, YEAR(data)), 25) WHERE k.id_czynnosci=c.id_czynnosci");
            // Empty or NULL registration numbers become 1 before the padding step, so they end up
            // as eleven zeros and a 1.
            queries.Add("UPDATE karta_transakcji SET numer_rejestracji_transakcji=1 WHERE numer_rejestracji_transakcji IS NULL OR numer_rejestracji_transakcji=''");
            queries.Add("UPDATE karta_transakcji SET numer_rejestracji_transakcji=RIGHT(CONCAT('000000000000',numer_rejestracji_transakcji),12) WHERE numer_rejestracji_transakcji IS NOT NULL AND numer_rejestracji_transakcji!=''");
            // Same padding pattern, here for 8-character unit numbers and, in the next statement,
            // 4-character transaction kind codes; NULL and empty values are left alone.
            queries.Add("UPDATE karta_transakcji SET numer_jednostki_organizacyjnej=RIGHT(CONCAT('00000000',numer_jednostki_organizacyjnej),8) WHERE numer_jednostki_organizacyjnej IS NOT NULL AND numer_jednostki_organizacyjnej!=''");
            queries.Add("UPDATE karta_transakcji SET kod_rodzaju_transakcji=RIGHT(CONCAT('0000',kod_rodzaju_transakcji),4) WHERE kod_rodzaju_transakcji IS NOT NULL AND kod_rodzaju_transakcji!=''");
            queries.Add("UPDATE osoba_giif SET id_uslugodawcy=@a");
            queries.Add("UPDATE uslugodawca SET oznaczenie_instytucji_obowiazanej=id_uslugodawcy, sciezka_do_zapisu='.', sciezka_do_aplikacji='.', przedrostek_numeru_dokumentu='RA/', jednostka_karty='PLN', obywatelstwo_pwd_karty='PL', kraj_pwd_karty='PL', kraj_pwjd_karty='PL', kraj_b_karty='PL'");
            // Creates one row per distinct data_rejestracji_transakcji. Its numer_rejestracji is
            // the number of cards on that date plus one, so three cards give 4; the file and card
            // numbers start at '1'.
            queries.Add("INSERT INTO dane_karty_notariusza (id_uslugodawcy, data, numer_rejestracji, numer_pliku, numer_karty) SELECT czynnosc.id_uslugodawcy, data_rejestracji_transakcji, COUNT(data_rejestracji_transakcji)+1, '1', '1' FROM karta_transakcji JOIN czynnosc USING (id_czynnosci) GROUP BY data_rejestracji_transakcji");
            queries.Add("DELETE FROM autotext_klient WHERE text=' '");
        }

        public static Queries Create()
        {
            return new UpdateDataBaseVersion2_4_0().Queries;
        }
    }
}
