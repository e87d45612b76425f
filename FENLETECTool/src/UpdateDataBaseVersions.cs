namespace FENLETEC.Tool {
    /// <summary>
    /// Each table is created before its default rows are inserted, because the inserts need the
    /// table to exist.
    /// </summary>
    public sealed class UpdateDataBaseVersion2_6_0 : DataBaseQueries {
        public UpdateDataBaseVersion2_6_0() {
            queries = new DataBase.Queries();
            queries.AddRange(CreateRodzajKlientaTable.Create());
            queries.AddRange(CreateRodzajKlientaTable.InsertDefault());
            queries.AddRange(CreatePodatekStawkiTable.Create());
            queries.AddRange(CreatePodatekStawkiTable.InsertDefault());
        }

        public static DataBase.Queries Create() { return new UpdateDataBaseVersion2_6_0().Queries; }
    }

    public sealed class UpdateDataBaseVersion2_7_0 : DataBaseQueries {
        public UpdateDataBaseVersion2_7_0() {
            // AFTER numer_repertorium needs that column to exist already. A NOT NULL column added
            // without a default gives existing rows the type's implicit value.
            queries = new DataBase.Queries(
                "ALTER IGNORE TABLE czynnosc ADD COLUMN numer_aktu BIGINT",
                "ALTER IGNORE TABLE ostatnie_id ADD COLUMN numer_aktu BIGINT NOT NULL AFTER numer_repertorium");
            queries.AddRange(CreateKursEuroTable.Create());
        }

        public static DataBase.Queries Create() { return new UpdateDataBaseVersion2_7_0().Queries; }
    }

    public sealed class UpdateDataBaseVersion2_7_10 : DataBaseQueries {
        public UpdateDataBaseVersion2_7_10() {
            queries = new DataBase.Queries(CreateZalacznikTable.Create());
            // id_klienta_kasy must already exist for AFTER to place the new column.
            queries.Add("ALTER IGNORE TABLE ostatnie_id ADD COLUMN id_zalacznika BIGINT NOT NULL AFTER id_klienta_kasy");
        }

        public static DataBase.Queries Create() { return new UpdateDataBaseVersion2_7_10().Queries; }
    }

    public sealed class UpdateDataBaseVersion2_7_11 : DataBaseQueries {
        public UpdateDataBaseVersion2_7_11() {
            queries = new DataBase.Queries("ALTER IGNORE TABLE czynnosc ADD COLUMN id_zast_not BIGINT(20) NOT NULL DEFAULT 0 AFTER id_uslugodawcy");
        }

        public static DataBase.Queries Create() { return new UpdateDataBaseVersion2_7_11().Queries; }
    }

    public sealed class UpdateDataBaseVersion2_7_12 : DataBaseQueries {
        public UpdateDataBaseVersion2_7_12() {
            // AFTER id_zast_not needs the column that 2.7.11 adds, so 2.7.11 must run before this
            // one.
            queries = new DataBase.Queries("ALTER IGNORE TABLE czynnosc ADD COLUMN id_ref_czy BIGINT(20) NOT NULL DEFAULT 0 AFTER id_zast_not");
        }

        public static DataBase.Queries Create() { return new UpdateDataBaseVersion2_7_12().Queries; }
    }

    public sealed class UpdateDataBaseVersion2_7_13 : DataBaseQueries {
        public UpdateDataBaseVersion2_7_13() {
            // The third statement places its column after do_zestawienia_os, which the second
            // adds, so these statements must stay in this order.
            queries = new DataBase.Queries(
                "ALTER IGNORE TABLE oplata ADD COLUMN pcc_od_s_kap CHAR(1) NOT NULL DEFAULT 'N' AFTER do_zestawienia_pcc",
                "ALTER IGNORE TABLE oplata ADD COLUMN do_zestawienia_os CHAR(1) NOT NULL DEFAULT 'N' AFTER do_zestawienia_ug",
                "ALTER IGNORE TABLE oplata ADD COLUMN do_zestawienia_odkw CHAR(1) NOT NULL DEFAULT 'N' AFTER do_zestawienia_os");
        }

        public static DataBase.Queries Create() { return new UpdateDataBaseVersion2_7_13().Queries; }
    }

    public sealed class UpdateDataBaseVersion2_7_21 : DataBaseQueries {
        public UpdateDataBaseVersion2_7_21() {
            // With no AFTER, these columns are appended in the order listed. The upgrade test
            // compares column positions with a freshly created database, so this order must match
            // CREATE TABLE.
            queries = new DataBase.Queries(
                "ALTER IGNORE TABLE oplata ADD COLUMN id_klienta_do_sd BIGINT(20) NOT NULL DEFAULT 0",
                "ALTER IGNORE TABLE oplata ADD COLUMN id_klienta_do_pcc BIGINT(20) NOT NULL DEFAULT 0",
                "ALTER IGNORE TABLE oplata ADD COLUMN id_klienta_do_ug BIGINT(20) NOT NULL DEFAULT 0",
                "ALTER IGNORE TABLE oplata ADD COLUMN id_klienta_do_os BIGINT(20) NOT NULL DEFAULT 0",
                "ALTER IGNORE TABLE oplata ADD COLUMN id_klienta_do_odkw BIGINT(20) NOT NULL DEFAULT 0",
                "ALTER IGNORE TABLE oplata ADD COLUMN id_klienta_pl_os BIGINT(20) NOT NULL DEFAULT 0");
        }

        public static DataBase.Queries Create() { return new UpdateDataBaseVersion2_7_21().Queries; }
    }

    public sealed class UpdateDataBaseVersion2_7_22 : DataBaseQueries {
        public UpdateDataBaseVersion2_7_22() {
            // NULL is allowed, so invoices that already exist get no value instead of 0.
            queries = new DataBase.Queries("ALTER IGNORE TABLE faktura ADD COLUMN gotowka DOUBLE NULL");
        }

        public static DataBase.Queries Create() { return new UpdateDataBaseVersion2_7_22().Queries; }
    }

    public sealed class UpdateDataBaseVersion2_8_0 : DataBaseQueries {
        public UpdateDataBaseVersion2_8_0() {
            // data_repertorium is placed after rodzina_oplat, which the previous statement adds,
            // so the two must keep this order.
            queries = new DataBase.Queries(
                "ALTER IGNORE TABLE ostatnie_id ADD COLUMN rodzina_oplat BIGINT NOT NULL AFTER id_karty",
                "ALTER IGNORE TABLE ostatnie_id ADD COLUMN data_repertorium DATE NOT NULL AFTER rodzina_oplat");
        }

        public static DataBase.Queries Create() { return new UpdateDataBaseVersion2_8_0().Queries; }
    }
}
