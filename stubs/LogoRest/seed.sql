-- Seed data of the Logo REST stand-in: firm 001's current accounts and units, and the
-- warehouses of firm 1 and of another firm.
CREATE TABLE LG_001_CLCARD (
    LOGICALREF INTEGER PRIMARY KEY,
    ACTIVE INTEGER NOT NULL DEFAULT 0,
    CARDTYPE INTEGER NOT NULL,          -- 1 customer, 2 supplier, 3 both
    CODE TEXT NOT NULL,
    DEFINITION_ TEXT NOT NULL,
    ADDR1 TEXT, ADDR2 TEXT, TOWN TEXT, CITY TEXT, COUNTRY TEXT, POSTCODE TEXT,
    TAXNR TEXT, TAXOFFICE TEXT, EMAILADDR TEXT, WEBADDR TEXT,
    ACCEPTEINV INTEGER NOT NULL DEFAULT 0,
    PROFILEID INTEGER NOT NULL DEFAULT 0,
    EINVOICEID TEXT,
    CCURRENCY INTEGER NOT NULL DEFAULT 0
);
INSERT INTO LG_001_CLCARD VALUES
 (1, 0, 1, '120.01.001', 'Anadolu Gıda A.Ş.', 'Atatürk Cad. No:12', 'Kat 3', 'Çankaya', 'Ankara', 'Türkiye', '06420', '1234567890', 'Kavaklıdere', 'info@anadolugida.example', 'www.anadolugida.example', 1, 1, 'urn:mail:defaultpk@anadolugida.example', 0),
 (2, 0, 2, '320.01.001', 'Ege Ambalaj Ltd. Şti.', 'Liman Yolu 5', NULL, 'Konak', 'İzmir', 'Türkiye', '35250', '9876543210', 'Konak', 'satis@egeambalaj.example', NULL, 0, 0, NULL, 1),
 (3, 0, 1, '120.01.002', 'AhmetYılmaz', 'Çiçek Sok. 7', NULL, 'Kadıköy', 'İstanbul', 'Türkiye', '34710', '11111111110', 'Kadıköy', NULL, NULL, 0, 0, NULL, 0),
 (4, 0, 3, '3201', 'Marmara Tekstil San. A.Ş.', 'OSB 4. Cad.', 'No:8', 'Nilüfer', 'Bursa', 'Türkiye', '16140', '5555555555', 'Uludağ', NULL, NULL, 1, 1, 'urn:mail:pk@marmaratekstil.example', 0),
 (5, 0, 2, '320.01.002', 'AyşeKaya', 'Deniz Mah. 3', NULL, 'Muratpaşa', 'Antalya', 'Türkiye', '07100', '22222222220', 'Muratpaşa', NULL, NULL, 0, 0, NULL, 0);

CREATE TABLE LG_001_UNITSETL (
    LOGICALREF INTEGER PRIMARY KEY,
    UNITSETREF INTEGER NOT NULL,
    CODE TEXT NOT NULL,
    NAME TEXT,
    GLOBALCODE TEXT
);
INSERT INTO LG_001_UNITSETL VALUES
 (1, 1, 'ADET', 'Adet', 'C62'),
 (2, 2, 'KG', 'Kilogram', 'KGM'),
 (3, 3, 'LT', 'Litre', 'LTR'),
 (4, 4, 'M', 'Metre', 'MTR');

CREATE TABLE L_CAPIWHOUSE (
    LOGICALREF INTEGER PRIMARY KEY,
    FIRMNR INTEGER NOT NULL,
    NR INTEGER NOT NULL,
    NAME TEXT NOT NULL
);
INSERT INTO L_CAPIWHOUSE VALUES
 (1, 1, 0, 'Merkez Depo'),
 (2, 1, 1, 'Ankara Depo'),
 (3, 1, 2, 'Bursa Depo'),
 (4, 2, 0, 'Başka Firma Deposu');
