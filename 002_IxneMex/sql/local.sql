-- Local SQLite databases in the working folder's shuju/ (SQLite types). A "-- file:" line starts the
-- statements of one database file; SQLiteHelper runs them when it first opens the local data.
-- shuju3.db (settings), shujuR.db and shujuLocal.db are made by the classes that use them (Class6, ClassRecessao, ...).

-- file: shuju.db
CREATE TABLE IF NOT EXISTS Produto (
    id              INTEGER,
    cod             TEXT,
    item            TEXT,
    peso            REAL,
    preco           REAL,
    tipo            TEXT,
    isento          INTEGER,
    isdesconto      INTEGER,
    desconto        INTEGER,
    isvendegrosso   INTEGER,
    quantigrosso    REAL,
    precogrosso     REAL,
    m2              INTEGER,
    isprecoFix      INTEGER,
    empresaid       INTEGER,
    isentoMotivoCod INTEGER,
    jinjia          REAL,
    UOMBase         TEXT,
    cor             TEXT,
    size            TEXT,
    label           TEXT
);
CREATE TABLE IF NOT EXISTS StorePrices (
    cod         TEXT,
    preco       REAL,
    fendianid   INTEGER
);
CREATE TABLE IF NOT EXISTS ProdutoC (
    cod         TEXT,
    preco       REAL,
    fendianid   INTEGER
);
CREATE TABLE IF NOT EXISTS barcodes (
    barcode     TEXT,
    productID   INTEGER,
    quanti      REAL
);
CREATE TABLE IF NOT EXISTS ProdutoSPU (
    SPUID       INTEGER,
    cod         TEXT,
    codRelativo TEXT,
    updated_at  TEXT,
    deleted     INTEGER
);
CREATE TABLE IF NOT EXISTS version (
    version     TEXT
);

-- file: shuju1.db
CREATE TABLE IF NOT EXISTS Recibo (
    num         TEXT,
    pago        REAL,
    shijian     TEXT,
    status      INTEGER,
    fendianid   INTEGER,
    empresaid   INTEGER,
    kehuid      TEXT,
    entrega     REAL,
    caixa       TEXT,
    modooff     INTEGER,
    kehu        TEXT,
    kehunif     TEXT,
    payway      TEXT
);

-- file: shuju2.db
CREATE TABLE IF NOT EXISTS recibodetail (
    num         TEXT,
    cod         TEXT,
    item        TEXT,
    quanti      REAL,
    preco       REAL,
    shijian     TEXT,
    fendianid   INTEGER,
    empresaid   INTEGER,
    caixa       TEXT,
    status      INTEGER,
    yuanjia     REAL,
    desconto    REAL,
    isento      INTEGER,
    isentoCod   INTEGER,
    pihao       TEXT
);

