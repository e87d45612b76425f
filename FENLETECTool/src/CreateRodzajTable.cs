/*
 * Builds MySQL statement lists for several tables, and seed rows for one of them. Each class fills
 * the inherited queries field in its constructor. Its static Create() makes a new instance and
 * returns that list, so callers can join lists with AddRange, as the 2.5.0 update does with
 * CreateKPTable. In the one list that has seed rows, the CREATE statement comes first because the
 * INSERTs after it need the table to exist.
 */
namespace FENLETEC.Tool {
    /// <summary>
    /// Rows 1 to 3 have numer 0 and status 2, and every other row has status 1. The 2.5.0 update
    /// only flags fees for status 1, so fees linked only to these three kinds are never flagged. sd
    /// is 1 for codes 117 to 120, 139, 140 and 144. ug is 1 only for code 128, and giif is 1 in no
    /// row.
    /// </summary>
    public sealed class CreateRodzajTable : DataBaseQueries {
        public CreateRodzajTable() {
            // The INSERTs name no columns, so each tuple must follow the CREATE order: id_rodzaju,
            // numer, nazwa, status, sd, pcc, ug, giif. Adding or reordering a column breaks all 58
            // rows. The ids 1 to 58 are written out even though id_rodzaju is AUTO_INCREMENT, so
            // MySQL continues after the largest one, and the next row added without an id gets 59.
            // UNIQUE gives that column the key AUTO_INCREMENT needs. Quoted numbers are converted
            // into the INT columns, so '00' is stored as 0 and '101' as 101, just like the
            // unquoted 201.
            queries = new DataBase.Queries(
                "CREATE TABLE Rodzaj (id_rodzaju BIGINT NOT NULL AUTO_INCREMENT, numer INT NOT NULL, nazwa VARCHAR(200) NOT NULL, status INT NOT NULL, sd TINYINT(1) NOT NULL, pcc TINYINT(1) NOT NULL, ug TINYINT(1) NOT NULL, giif TINYINT(1) NOT NULL, UNIQUE (id_rodzaju))",
                "INSERT INTO rodzaj VALUES(1, '00', 'Akt notarialny', '2', '0', '0', '0', '0')",
                "INSERT INTO rodzaj VALUES(2, '00', 'Wypis', '2', '0', '0', '0', '0')",
                "INSERT INTO rodzaj VALUES(3, '00', 'Inne czynności', '2', '0', '0', '0', '0')",
                "INSERT INTO rodzaj VALUES(4,'101','Akty notarialne', '1', '0', '0', '0', '0')",
                "INSERT INTO rodzaj VALUES(5,'102','Sprzedaż nieruchomości rolnych przez Skarb Państwa lub organ samorządu terytorialnego','1', '0', '1', '0', '0')",
                "INSERT INTO rodzaj VALUES(6,'103','Sprzedaż nieruchomości rolnych przez inne osoby', '1', '0', '1', '0', '0')",
                "INSERT INTO rodzaj VALUES(7,'104','Sprzedaż innych nieruchomości przez Skarb Państwa lub organ samorządu terytorialnego lokalu w domu mieszkalnym','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(8,'105','Sprzedaż innych nieruchomości przez Skarb Państwa lub organ samorządu terytorialnego budynku mieszkalnego','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(9,'106','Sprzedaż innych nieruchomości przez Skarb Państwa lub organ samorządu terytorialnego nieruchomości oddanej w użytkowanie wieczyste','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(10,'107','Sprzedaż innych nieruchomości przez Skarb Państwa lub organ samorządu terytorialnego sprzedaż działki niezabudowanej','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(11,'108','Sprzedaż innych nieruchomości przez Skarb Państwa lub organ samorządu terytorialnego sprzedaż działek budowlanych','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(12,'109','Sprzedaż innych nieruchomości przez Skarb Państwa lub organ samorządu terytorialnego innych','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(13,'110','Sprzedaż innych nieruchomości przez inne osoby','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(14,'111','Oddanie przez Skarb Państwa lub organ samorządu terytorialnego niezabudowanej działki budowlanej','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(15,'112','Oddanie przez Skarb Państwa lub organ samorządu terytorialnego innej nieruchomości','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(16,'113','Oddanie przez Skarb Państwa lub organ samorządu terytorialnego wraz ze sprzedażą lokalu w domu mieszkalnym','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(17,'114','Oddanie przez Skarb Państwa lub organ samorządu terytorialnego wraz ze sprzedażą budynku mieszkalnego','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(18,'115','Oddanie przez Skarb Państwa lub organ samorządu terytorialnego wraz ze sprzedażą innego budynku','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(19,'116','Sprzedaż nieruchomości na rzecz Skarbu Państwa lub organu samorządu terytorialnego','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(20,'117','Darowizny nieruchomości rolnych','1','1','0','0','0')",
                "INSERT INTO rodzaj VALUES(21,'118','Darowizny nieruchomości innych','1','1','0','0','0')",
                "INSERT INTO rodzaj VALUES(22,'119','Dział spadku i zniesienie współwłasności nieruchomości rolnych','1','1','1','0','0')",
                "INSERT INTO rodzaj VALUES(23,'120','Dział spadku i zniesienie współwłasności nieruchomości innych','1','1','1','0','0')",
                "INSERT INTO rodzaj VALUES(24,'121','Umowy o dożywocie dotyczące nieruchomości rolnych','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(25,'122','Umowy o dożywocie dotyczące nieruchomości innych','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(26,'123','Umowy zbycia nieruchomości w wyniku których następuje wypłata świadczeń z tytułu ubezpieczenia społecznego rolników','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(27,'124','Umowy spółki','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(28,'125','Majątkowe umowy małżeńskie','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(29,'126','Oświaczenie małżonka','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(30,'127','Testamenty','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(31,'128','Pełnomocnictwo','1','0','0','1','0')",
                "INSERT INTO rodzaj VALUES(32,'129','Sprzedaż spółdzielczej własności prawa do lokalu','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(33,'130','Oświadczenia o objęciu akcji','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(34,'131','Protokół spółki','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(35,'132','Oświadczenia o przystąpieniu do spółki','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(36,'133','Protokoły inne niż spółki','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(37,'134','Umowy przeniesienia własności','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(38,'135','Umowy przedwstępne sprzedaży','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(39,'136','Ustanowienie odrębnej własności lokalu','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(40,'137','Ustanowienie hipoteki','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(41,'138','Oświadczenie o wyrażeniu zgody na obciążenie hipoteką','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(42,'139','Darowizna spół. własności prawa do lokalu','1','1','0','0','0')",
                "INSERT INTO rodzaj VALUES(43,'140','Darowizny','1','1','0','0','0')",
                "INSERT INTO rodzaj VALUES(44,'141','Oddanie w wieczyste użytkowanie nieruchomości','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(45,'142','Sprzedaż prawa użytkowania wieczystego','1','0','1','0','0')",
                "INSERT INTO rodzaj VALUES(46,'143','Umowy o przedłużenie użytkowania wieczystego','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(47,'144','Zniesienie współwłasności','1','1','1','0','0')",
                "INSERT INTO rodzaj VALUES(48,'145','Sprostowanie umów','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(49,'146','Inne','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(50, 201,'Oświadczenie o przyjęciu lub odrzuceniu spadku art. 95c § 3',1,0,0,0,0)",
                "INSERT INTO rodzaj VALUES(51, 202,'Protokół dziedziczenia art. 95c § 2',1,0,0,0,0)",
                "INSERT INTO rodzaj VALUES(52, 203,'Akt poświadczenia dziedziczenia art. 95c § 1',1,0,0,0,0)",
                "INSERT INTO rodzaj VALUES(53, 204,'Protokół otwarcia i ogłoszenia testamentu art. 95d',1,0,0,0,0)",
                "INSERT INTO rodzaj VALUES(54,'301','Poświadczenie','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(55,'302','Doręczenie oświadczeń','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(56,'303','Protesty','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(57,'304','Przyjmowanie na przechowanie','1','0','0','0','0')",
                "INSERT INTO rodzaj VALUES(58,'401','Czynność wyjazdowa','1','0','0','0','0')"
            );
        }

        /// <summary>
        /// Returns the CREATE followed by all 58 INSERTs, built on a new instance at each call.
        /// </summary>
        public static DataBase.Queries Create() { return new CreateRodzajTable().Queries; }
    }

    public sealed class CreateOsobaGIIFTable : DataBaseQueries {
        public CreateOsobaGIIFTable() {
            // Only id_osoby and id_uslugodawcy are NOT NULL, so any of the name and contact
            // columns may be left NULL.
            queries = new DataBase.Queries("CREATE TABLE Osoba_GIIF (id_osoby BIGINT NOT NULL AUTO_INCREMENT, id_uslugodawcy BIGINT NOT NULL, imie VARCHAR(100), nazwisko VARCHAR(100), stanowisko VARCHAR(100), telefon VARCHAR(50), faks VARCHAR(50), telefon_komorkowy VARCHAR(50), email VARCHAR(50), UNIQUE (id_osoby))");
        }

        public static DataBase.Queries Create() { return new CreateOsobaGIIFTable().Queries; }
    }

    public sealed class CreateOplataTable : DataBaseQueries {
        public CreateOplataTable() {
            // id_oplaty has no AUTO_INCREMENT, so every insert must supply it, and UNIQUE rejects
            // a repeated value. id_stawki and procent_podatku are NOT NULL with no default and
            // must also be given. Each do_zestawienia_* flag and pcc_od_s_kap starts as 'N'. Each
            // id_klienta_* column is 0 when no client is set.
            queries = new DataBase.Queries("CREATE TABLE oplata (id_oplaty BIGINT NOT NULL, id_czynnosci BIGINT NOT NULL, wartosc_przedmiotu DOUBLE, grupa_podatkowa INT, podatek_od_spadkow_i_darowizn DOUBLE, stawka_podatku DOUBLE, podatek_od_czynnosci_cywilnoprawnych DOUBLE, oplata_skarbowa DOUBLE, oplata_sadowa DOUBLE, oplata_za_druk_ksiegi_wieczystej DOUBLE, wynagrodzenie_notariusza DOUBLE, id_stawki INT NOT NULL, procent_podatku DOUBLE NOT NULL, podatek_vat DOUBLE, wplaty_na_rachunki_dysponentow DOUBLE, do_zestawienia_sd CHAR(1) NOT NULL DEFAULT 'N', do_zestawienia_pcc CHAR(1) NOT NULL DEFAULT 'N', pcc_od_s_kap CHAR(1) NOT NULL DEFAULT 'N', do_zestawienia_ug CHAR(1) NOT NULL DEFAULT 'N', do_zestawienia_os CHAR(1) NOT NULL DEFAULT 'N', do_zestawienia_odkw CHAR(1) NOT NULL DEFAULT 'N', id_klienta_do_sd BIGINT(20) NOT NULL DEFAULT 0, id_klienta_do_pcc BIGINT(20) NOT NULL DEFAULT 0, id_klienta_do_ug BIGINT(20) NOT NULL DEFAULT 0, id_klienta_do_os BIGINT(20) NOT NULL DEFAULT 0, id_klienta_do_odkw BIGINT(20) NOT NULL DEFAULT 0, id_klienta_pl_os BIGINT(20) NOT NULL DEFAULT 0, UNIQUE(id_oplaty))");
        }

        public static DataBase.Queries Create() { return new CreateOplataTable().Queries; }
    }

    public sealed class CreateKursEuroTable : DataBaseQueries {
        public CreateKursEuroTable() {
            // UNIQUE(data) allows one row per date, so a second insert for the same date fails.
            // The table number and both rates may be NULL.
            queries = new DataBase.Queries("CREATE TABLE kurs_euro (nr_tabeli INT, data DATE NOT NULL, wartosc DOUBLE, usd DOUBLE, UNIQUE(data))");
        }

        public static DataBase.Queries Create() { return new CreateKursEuroTable().Queries; }
    }

    public sealed class CreateKPTable : DataBaseQueries {
        public CreateKPTable() {
            // id_kp is filled by AUTO_INCREMENT. numer_dokumentu holds at most 10 characters and
            // must be unique across all rows, so a reused document number is rejected. uwagi is
            // NOT NULL with no default, so every insert must supply it, even as an empty string.
            queries = new DataBase.Queries("CREATE TABLE kp (id_kp BIGINT AUTO_INCREMENT PRIMARY KEY, id_uslugodawcy BIGINT NOT NULL, id_raportu BIGINT NOT NULL, id_klienta BIGINT NOT NULL, numer_dokumentu VARCHAR(10) NOT NULL, data DATETIME NOT NULL, uwagi TEXT NOT NULL, UNIQUE(numer_dokumentu))");
        }

        public static DataBase.Queries Create() { return new CreateKPTable().Queries; }
    }
}
