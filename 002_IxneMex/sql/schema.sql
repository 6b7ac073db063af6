-- Server schema of IxneMex (T-SQL): the tables and columns the program's SqlCommand statements use.
-- One catalog holds them all; the SQL Server stand-in (stubs/SqlServer) applies this file to every
-- new catalog (PFS, PFSK, BELLEMEX, PFSP, PFS3, ...), so miyao and gongsiGuanlian are in each.
-- Flags and codes are int (the code int.Parses them or compares with "1"), money and quantities
-- float, dates datetime written as 'yyyy-MM-dd HH:mm:ss'.
-- Joins name some columns without their table: produto has no fendianid, codProc, fendianidx,
-- status, type, pc; produtoC and estoquefendian only the four columns below; caixaTongbu no
-- product column and no empresaid. Adding one makes those statements ambiguous.

-- sales
CREATE TABLE dbo.recibo (
    id int IDENTITY(1,1) PRIMARY KEY,
    num nvarchar(50),
    pago float,
    shijian datetime,
    kehu nvarchar(200),
    kehunif nvarchar(50),
    kehuid int,
    retorna int,
    fendianid int,
    fendian nvarchar(300),
    entrega float,
    empresaid bigint,
    caixa nvarchar(100),
    fangshi nvarchar(50),
    shijianYun datetime,
    jaenvia int,
    jaReporte nvarchar(50)
);
-- num holds the shop and the day, so a number taken twice is refused and the till's retry takes a free one
CREATE UNIQUE INDEX recibo_num ON dbo.recibo(num);

-- sale lines: recibodetail (shujuku PFS1), recibodetail2 (others), recibodetail3 (PFS),
-- Lrecibodetail (uploaded from offline mode)
CREATE TABLE dbo.recibodetail (
    id int IDENTITY(1,1) PRIMARY KEY,
    num nvarchar(80),
    cod nvarchar(50),
    item nvarchar(300),
    quanti float,
    preco float,
    shijian datetime,
    yuanjia float,
    retorna int,
    fendianid int,
    fendian nvarchar(300),
    desconto float,
    isento int,
    empresaid bigint,
    caixa nvarchar(100),
    isentoCod int,
    shijianyun datetime,
    unidade nvarchar(20)
);
CREATE TABLE dbo.recibodetail2 (
    id int IDENTITY(1,1) PRIMARY KEY,
    num nvarchar(80),
    cod nvarchar(50),
    item nvarchar(300),
    quanti float,
    preco float,
    shijian datetime,
    yuanjia float,
    retorna int,
    fendianid int,
    fendian nvarchar(300),
    desconto float,
    isento int,
    empresaid bigint,
    caixa nvarchar(100),
    isentoCod int,
    shijianyun datetime,
    unidade nvarchar(20)
);
CREATE TABLE dbo.recibodetail3 (
    id int IDENTITY(1,1) PRIMARY KEY,
    num nvarchar(80),
    cod nvarchar(50),
    item nvarchar(300),
    quanti float,
    preco float,
    shijian datetime,
    yuanjia float,
    retorna int,
    fendianid int,
    fendian nvarchar(300),
    desconto float,
    isento int,
    empresaid bigint,
    caixa nvarchar(100),
    isentoCod int,
    shijianyun datetime,
    unidade nvarchar(20)
);
CREATE TABLE dbo.Lrecibodetail (
    id int IDENTITY(1,1) PRIMARY KEY,
    num nvarchar(80),
    cod nvarchar(50),
    item nvarchar(300),
    quanti float,
    preco float,
    shijian datetime,
    yuanjia float,
    retorna int,
    fendianid int,
    fendian nvarchar(300),
    desconto float,
    isento int,
    empresaid bigint,
    caixa nvarchar(100),
    isentoCod int,
    shijianyun datetime,
    unidade nvarchar(20)
);

-- sales uploaded from offline mode
CREATE TABLE dbo.Lrecibo (
    num nvarchar(80),
    pago float,
    shijian datetime,
    kehu nvarchar(200),
    kehunif nvarchar(50),
    kehuid int,
    retorna int,
    fendianid int,
    fendian nvarchar(300),
    entrega float,
    empresaid bigint,
    caixa nvarchar(100),
    status int,
    upshijian datetime,
    fangshi nvarchar(50),
    modooff int,
    shijianYUN datetime,
    ReasonTypeCode int,
    ReasonDescription nvarchar(500),
    jaReporte nvarchar(50)
);

-- credit sales, returned lines, e-receipts, invoices
CREATE TABLE dbo.deve (
    empresaid bigint,
    fendianid int,
    nrecibo nvarchar(80),
    total float,
    cliente nvarchar(200),
    clientetel nvarchar(50),
    clienteid int,
    pago float,
    falta float,
    data datetime,
    detail nvarchar(max),
    yifu int,
    caixa nvarchar(100),
    nfatura nvarchar(50),
    faturaIUD nvarchar(50),
    fangshi nvarchar(50),
    jaReporte nvarchar(50)
);
CREATE TABLE dbo.tui (
    empresaid bigint,
    fendianid int,
    nrecibo nvarchar(80),
    cod nvarchar(50),
    item nvarchar(300),
    quanti float,
    preco float,
    data datetime,
    caixa nvarchar(100),
    detail nvarchar(500),
    jaReporte nvarchar(50)
);
CREATE TABLE dbo.talaoEnvia (
    id int IDENTITY(1,1) PRIMARY KEY,
    talaoIUD nvarchar(45),
    num int,
    data datetime,
    caixa nvarchar(100),
    empresaid bigint,
    fendianid int,
    numrecibo nvarchar(80),
    total float,
    serie nvarchar(20),
    LED nvarchar(20),
    clienteid int,
    nifCliente nvarchar(50),
    nomeCliente nvarchar(200),
    ReasonTypeCode int,
    ReasonDescription nvarchar(500),
    status int DEFAULT 0,
    iscancela int DEFAULT 0
);
CREATE TABLE dbo.fapiao (
    id int IDENTITY(1,1) PRIMARY KEY,
    empresaid bigint,
    fendianid int,
    nfapiao nvarchar(50),
    nrecibo nvarchar(80),
    total float,
    shijian datetime,
    jaenvia int DEFAULT 0,
    IUD nvarchar(45),
    status int DEFAULT 0
);
CREATE TABLE dbo.reciboFapiao (
    nfapiao nvarchar(50),
    nrecibo nvarchar(80),
    fapiaoIUD nvarchar(45),
    empresaid bigint,
    fendianid int,
    recibofapiaoIUD nvarchar(45),
    detail nvarchar(500),
    paydata datetime,
    shijian datetime,
    total float,
    caixa nvarchar(100),
    serie nvarchar(20),
    led nvarchar(20),
    isRenda int,
    AddressCode nvarchar(50),
    AddressDetail nvarchar(300),
    AssetId nvarchar(50),
    ReferencePeriod nvarchar(7)
);

-- products, per-shop prices and stock, pending product changes per till
CREATE TABLE dbo.produto (
    id int IDENTITY(1,1) PRIMARY KEY,
    cod nvarchar(50),
    item nvarchar(300),
    peso float,
    preco float,
    tipo nvarchar(100),
    isento int,
    isdesconto int,
    desonto int,
    empresaid bigint,
    isvendegrosso int,
    quantigrosso float,
    precogrosso float,
    m2 int,
    isprecoFix int,
    isentoMotivoCod int,
    jinjia float,
    estoque float,
    title2 nvarchar(300),
    UOMBase nvarchar(20),
    deleted int,
    updated_at datetime,
    cor nvarchar(50),
    size nvarchar(50),
    label nvarchar(100),
    detailweb nvarchar(max),
    ProductType nvarchar(5)
);
CREATE TABLE dbo.produtoC (
    cod nvarchar(50),
    preco float,
    empresaid bigint,
    fendianid int
);
CREATE TABLE dbo.barcodes (
    barcode nvarchar(50),
    productID int,
    quanti float,
    empresaid bigint,
    deleted int,
    updated_at datetime
);
CREATE TABLE dbo.ProdutoSPU (
    SPUID int IDENTITY(1,1) PRIMARY KEY,
    cod nvarchar(50),
    codRelativo nvarchar(50),
    empresaid bigint,
    deleted int,
    updated_at datetime
);
CREATE TABLE dbo.estoquefendian (
    cod nvarchar(50),
    estoque float,
    empresaid bigint,
    fendianid int
);
CREATE TABLE dbo.expirapro (
    cod nvarchar(50),
    estoque float,
    empresaid bigint,
    fendianid int,
    pihao nvarchar(50),
    validade datetime
);
CREATE TABLE dbo.caixaTongbu (
    id int IDENTITY(1,1) PRIMARY KEY,
    pc nvarchar(50),
    type nvarchar(10),
    status int,
    caixaid bigint,
    codProc nvarchar(50),
    fendianidx int
);
CREATE TABLE dbo.tipo (
    id int IDENTITY(1,1) PRIMARY KEY,
    tipo nvarchar(100),
    empresaid bigint,
    isweb int,
    fuzhuang int,
    iswithprice int,
    price int
);

-- customers, staff, shops, tills
CREATE TABLE dbo.KEHU (
    id int IDENTITY(1,1) PRIMARY KEY,
    name nvarchar(200),
    vipcod nvarchar(50),
    tel nvarchar(50),
    movel nvarchar(50),
    nif nvarchar(50),
    point float,
    zheke float,
    empresaid bigint,
    email nvarchar(200),
    local nvarchar(300),
    detail nvarchar(500),
    picpath nvarchar(300)
);
CREATE TABLE dbo.workSalario (
    id int IDENTITY(1,1) PRIMARY KEY,
    name nvarchar(100),
    nif nvarchar(50),
    contacto nvarchar(100),
    jibengongzi int,
    jiangjin int,
    zhengjianhaoma nvarchar(50),
    kaishi nvarchar(20),
    zaizhi int,
    NIB nvarchar(50),
    jieshu nvarchar(20),
    qita nvarchar(500),
    empresaid bigint,
    fendianid int,
    caixaid int,
    zhiwei nvarchar(100),
    picname nvarchar(200)
);
CREATE TABLE dbo.fendian (
    fendian nvarchar(200),
    fendianid int,
    empresaid bigint,
    nif nvarchar(50),
    tel nvarchar(50),
    movel nvarchar(50),
    local nvarchar(300),
    descrip nvarchar(300),
    jifenbili float,
    pathShare nvarchar(300),
    estoqueD int,
    isjiageDuli int,
    LED nvarchar(20),
    serie nvarchar(20)
);
CREATE TABLE dbo.caixa (
    name nvarchar(100),
    fendianid int,
    id int IDENTITY(1,1) PRIMARY KEY,
    mima nvarchar(100),
    zhiwei nvarchar(50),
    empresaid bigint
);
CREATE TABLE dbo.pcLista (
    pc nvarchar(50),
    empresaid bigint
);

-- orders and proformas
CREATE TABLE dbo.paihao (
    ID int IDENTITY(1,1) PRIMARY KEY,
    paihao nvarchar(50),
    descrip nvarchar(300),
    cliente nvarchar(200),
    DATA datetime,
    total float,
    clienteID int,
    empresaid bigint,
    fendianid int,
    proforma int,
    hide int
);
CREATE TABLE dbo.paihaox (
    id int IDENTITY(1,1) PRIMARY KEY,
    empresaid bigint,
    fendianid int,
    paihao nvarchar(50),
    done int,
    data datetime,
    cod nvarchar(50),
    item nvarchar(300),
    quanti float,
    preco float,
    desconto float,
    precoc float,
    valor float,
    isento int,
    jinjia float,
    isentocod int,
    unidade nvarchar(20)
);

-- read through three-part names: [PFSK].[dbo].[miyao] (AES key and IV, row id=1) and
-- [BELLEMEX].[dbo].[gongsiGuanlian] (linked companies)
CREATE TABLE dbo.miyao (
    id int PRIMARY KEY,
    yaoshi varbinary(16),
    suijiIV varbinary(16)
);
CREATE TABLE dbo.gongsiGuanlian (
    zhuempresaid bigint,
    gempresaid bigint,
    gshujuku nvarchar(50),
    gdescrip nvarchar(200)
);

CREATE TABLE dbo.efatura (
    fendianid int,
    empresaid bigint,
    isefatura int,
    reposi nvarchar(1),
    cerpath nvarchar(200),
    cerpassword nvarchar(200),
    cer varbinary(max),
    tokenA nvarchar(max),
    factorTalao int,
    factorRecibo int,
    numRCE int
);

CREATE TABLE dbo.history (
    id int IDENTITY(1,1) PRIMARY KEY,
    history nvarchar(1000),
    shijian datetime,
    caixa nvarchar(100),
    fendianid int,
    empresaid bigint
);

CREATE TABLE dbo.xiaoxi (
    id int IDENTITY(1,1) PRIMARY KEY,
    empresaid bigint,
    xiaoxi nvarchar(2000),
    shijian datetime,
    yidu int
);

CREATE TABLE dbo.teuRetencao (
    id int IDENTITY(1,1) PRIMARY KEY,
    nfatura nvarchar(50),
    tipoDoc nvarchar(50),
    valorRetido float,
    total float,
    cliente nvarchar(200),
    nif nvarchar(50),
    data datetime,
    LED int,
    fendianid int,
    empresaid bigint
);

CREATE TABLE dbo.estoqueAccount (
    id int IDENTITY(1,1) PRIMARY KEY,
    StockAccountNumber nvarchar(50),
    WarehouseID nvarchar(50),
    ProductCode nvarchar(50),
    ProductType nvarchar(5),
    ProductStatus nvarchar(20),
    UOMPhysicalStock nvarchar(20),
    UOMtoUOMBaseConversionFactor nvarchar(20),
    UnitPrice nvarchar(20),
    StockCharacteristicsValue nvarchar(100),
    empresaid bigint
);

CREATE TABLE dbo.solution (
    ID int IDENTITY(1,1) PRIMARY KEY,
    descrip nvarchar(300),
    procod nvarchar(50),
    quanti float,
    empresaid bigint
);

CREATE TABLE dbo.factura (
    id int IDENTITY(1,1) PRIMARY KEY,
    nrecibo nvarchar(80),
    nfactura nvarchar(50),
    kehuid nvarchar(50),
    empresaid bigint,
    fendianid int,
    pago float,
    pdfname nvarchar(300),
    caixa nvarchar(100),
    isento float,
    shijian datetime
);

CREATE TABLE dbo.facturaLoja (
    id int IDENTITY(1,1) PRIMARY KEY,
    nrecibo nvarchar(80),
    nfactura nvarchar(50),
    fendianid int,
    pago float,
    pdfname nvarchar(300),
    caixa nvarchar(100),
    isento float,
    shijian datetime
);

CREATE TABLE dbo.empresa (
    empresaid bigint,
    empresa nvarchar(200),
    nif nvarchar(50),
    local nvarchar(300),
    tel nvarchar(50),
    movel nvarchar(50),
    email nvarchar(200),
    iva float,
    daoqi datetime
);
