-- The till's local database localdb.sqlite (connectionStrings "localdb"; the code appends its password):
-- every table and column the SQL of 001, 009 and 002 reads or writes, and the rows the till needs at first start.
-- The DbRepair (002) changes up to 3.1.2.2 are already in, so CashDbRepair skips them on this schema.

-- ---- local configuration / bookkeeping ------------------------------------------------
CREATE TABLE IF NOT EXISTS t_system (          -- positional inserts: (id, pharmacyId, value)
  id          TEXT    NOT NULL,                -- 'clientId','version','LoginUser','synMaterialsLast',...
  pharmacyId  INTEGER NOT NULL DEFAULT 0,
  value       TEXT,
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_posSettings_new ( -- AppConfig fields, name without leading '_'
  setName   TEXT NOT NULL PRIMARY KEY,
  setValue  TEXT
);

CREATE TABLE IF NOT EXISTS t_servers (
  [server]   TEXT NOT NULL PRIMARY KEY,
  [selected] BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS t_user_login (
  pharmacyId INTEGER NOT NULL,
  username   TEXT    NOT NULL,
  loginTime  DATETIME,
  PRIMARY KEY (pharmacyId, username)
);

-- identical to the DDL HiloPrimaryKey runs when the table is missing
CREATE TABLE IF NOT EXISTS t_unique_key
                                        (
                                            table_name  TEXT NOT NULL,
                                            next_hi  INTEGER NOT NULL,
                                            PRIMARY KEY (table_name)
                                        );

-- identical to DbRepair Action10 (3.1.2.2); code uses "replace into" without a unique key,
-- so UpdateColumnSetting effectively inserts duplicates.
CREATE TABLE IF NOT EXISTS t_column (
  id    INTEGER PRIMARY KEY NOT NULL,
  pharmacyId INTEGER,
  formName   TEXT,
  gridIndex    INTEGER,
  columnName    TEXT ,
  visible BOOL,
  [index] INTEGER,
  width INTEGER,
  align INTEGER);

-- ---- master data from server sync -----------------------------------------------------
CREATE TABLE IF NOT EXISTS t_pharmacy (
  id            INTEGER NOT NULL PRIMARY KEY,
  name          TEXT,
  registAddress TEXT,
  phone         TEXT,
  status        INTEGER,                       -- PharmacyStatus
  chainType     INTEGER,                       -- PharmacyChainType
  priceOrderId  INTEGER DEFAULT 0
);

CREATE TABLE IF NOT EXISTS t_department (
  id         INTEGER NOT NULL,
  pharmacyId INTEGER NOT NULL,
  name       TEXT,
  remark     TEXT,
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_unit (
  id         INTEGER NOT NULL,
  pharmacyId INTEGER NOT NULL,
  unitClass  INTEGER,
  name       TEXT,
  unitCode   TEXT,
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_shelf (
  id         INTEGER NOT NULL,
  pharmacyId INTEGER NOT NULL,
  name       TEXT,
  shelfType  INTEGER,
  remark     TEXT,
  shelfCode  TEXT,
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_user (            -- never cleaned by sync (replace only)
  id           INTEGER NOT NULL,
  pharmacyId   INTEGER NOT NULL,
  username     TEXT,                           -- looked up with lower(username)
  fullName     TEXT,
  departmentId INTEGER,
  positionId   INTEGER,
  sex          TEXT,                           -- enum name '男'/'女' (Sex?.ToString())
  [lock]       BOOLEAN DEFAULT 0,
  employType   TEXT,
  titles       TEXT,
  leaveDate    DATETIME,
  leaveReason  TEXT,
  workerNum    TEXT,
  normalAuth   INTEGER,
  frontAuth    INTEGER,
  maxOff       REAL,
  maxRound     REAL,
  password     TEXT,                           -- MD5 (Md5Until.EncryptPassword), compared case-insensitively
  userCode     TEXT,
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_auth_userRole (   -- chain-store user/role links
  id         TEXT    NOT NULL PRIMARY KEY,
  pharmacyId INTEGER NOT NULL,
  userId     INTEGER,
  roleId     TEXT,
  createDate DATETIME
);

CREATE TABLE IF NOT EXISTS t_user_role (       -- LM chain user/role links
  uid INTEGER NOT NULL,
  rid INTEGER NOT NULL,
  PRIMARY KEY (uid, rid)
);

CREATE TABLE IF NOT EXISTS t_cardtype (        -- written by CardTypeDataUpdater only (not registered, ApiUrl null)
  id            INTEGER NOT NULL PRIMARY KEY,
  name          TEXT,
  canOff        BOOLEAN,
  canCredit     BOOLEAN,
  canStoreValue BOOLEAN
);

CREATE TABLE IF NOT EXISTS t_viptype (
  id         INTEGER NOT NULL,
  pharmacyId INTEGER NOT NULL,
  name       TEXT,
  offType    INTEGER,
  offValue   REAL,
  remark     TEXT,
  value      REAL,
  mark       REAL,
  isInt      INTEGER,
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_vipday (          -- code spells it t_vipDay / t_vipday
  id         INTEGER NOT NULL,
  pharmacyId INTEGER NOT NULL,
  isUse      BOOLEAN,
  useType    INTEGER,                          -- 0 = day of month, 1 = weekday
  useLevel   INTEGER,
  days       TEXT,                             -- comma list, e.g. '1,15'
  priceType  INTEGER,
  offValue   REAL,
  multiple   REAL,
  isAll      BOOLEAN,
  PRIMARY KEY (id, pharmacyId)
);

-- isEvip/isMigrate/vipuuid/evipId are also added by DbRepair Action8 (3.1.1.3); Action8 only
-- checks for 'evipId' in the DDL, so it is skipped when this table is used.
CREATE TABLE IF NOT EXISTS t_vip (
  id           INTEGER NOT NULL,
  pharmacyId   INTEGER NOT NULL,
  cardType     INTEGER,
  cardTypeName TEXT,
  vipType      INTEGER,
  vipTypeName  TEXT,
  cardCode     TEXT,
  validDate    DATETIME,
  invalidDate  DATETIME,
  makeDate     DATETIME,
  makeUser     INTEGER,
  makeUsername TEXT,
  sendUser     INTEGER,
  sendUsername TEXT,
  password     TEXT,
  value        REAL DEFAULT 0,                 -- stored value; "value=value-@value"
  fullName     TEXT,
  sex          INTEGER,
  certType     TEXT,
  certNum      TEXT,
  birthday     DATETIME,
  memday       TEXT,
  memdayName   TEXT,
  tel          TEXT,
  mobile       TEXT,
  history      TEXT,
  commonDrugs  TEXT,
  remark       TEXT,
  status       INTEGER,                        -- queries require status = 1
  send         INTEGER,                        -- queries require send = 1
  credit       REAL DEFAULT 0,                 -- points; "credit=credit+@credit"
  address      TEXT,
  ixbenexCode  TEXT,
  pinyin       TEXT,
  isEvip       integer,
  isMigrate    integer,
  vipuuid      text,
  evipId       text,
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_material (
  id             INTEGER NOT NULL,
  pharmacyId     INTEGER NOT NULL,
  matCode        TEXT,
  name           TEXT,
  pinyin         TEXT,
  barcode        TEXT,
  commonName     TEXT,
  origin         TEXT,
  licenseNum     TEXT,
  manufName      TEXT,
  unitId         INTEGER,
  spec           TEXT,
  cabSpac        TEXT,
  dosage         TEXT,
  toxicology     TEXT,
  validateMonths INTEGER,
  uniqId         TEXT,
  isSubmit       TEXT,      -- TEXT on purpose: SalesUploadService compares min(isSubmit)='1' (no affinity);
                            -- MaterialService.SearchMaterials (unused) would need integer storage for GetBoolean
  diabled        BOOLEAN,   -- sic (typo in code); queried as diabled = '0'
  remark         TEXT,
  split          BOOLEAN,
  split_code     TEXT,
  licenseNumDate DATETIME,
  isRx           BOOLEAN,
  isDelete       BOOLEAN,
  purchasePrice  REAL,
  isUsePiats     BOOLEAN DEFAULT 0,
  typeNum        TEXT,      -- 'Z' herbal, 'F' non-stock, NULL => derived from matCode prefix
  productArea    TEXT,
  piats          TEXT,
  postStatus     INTEGER,   -- 0 未启用 / 1 启用
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_material_sales (  -- joined on t_material_sales.id = t_material.id
  id          INTEGER NOT NULL,
  pharmacyId  INTEGER NOT NULL,
  retail      REAL,
  wholeSale   REAL,
  vipPrice    REAL,
  isCredit    BOOLEAN,
  isOffer     BOOLEAN,
  isSplit     BOOLEAN,
  splitUnitId INTEGER,
  splitSpac   REAL,
  splitAmount REAL,
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_storage (
  id             INTEGER NOT NULL,
  pharmacyId     INTEGER NOT NULL,
  shelfId        INTEGER,
  matId          INTEGER,
  amount         REAL DEFAULT 0,
  unitId         INTEGER,
  batchNum       TEXT,
  storeDate      DATETIME,
  validateDate   DATETIME,
  latestMaintain DATETIME,
  shelfName      TEXT,
  matName        TEXT,
  unitName       TEXT,
  isInventory    BOOLEAN DEFAULT 0,
  disabled       BOOLEAN DEFAULT 0,
  cost           REAL,
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_material_piats (  -- drug tracing codes
  matId       INTEGER NOT NULL,
  pharmacyId  INTEGER NOT NULL,
  piats       TEXT    NOT NULL,
  matCode     TEXT,
  CreatUserID INTEGER,
  codeLevel   INTEGER,
  pkgAmount   REAL,
  updateDate  DATETIME,
  isDelete    BOOLEAN,
  PRIMARY KEY (pharmacyId, matId, piats)
);

CREATE TABLE IF NOT EXISTS t_mat_warn (
  id         INTEGER NOT NULL,
  pharmacyId INTEGER NOT NULL,
  matId      INTEGER,
  maxUnit    REAL,
  warnType   INTEGER,                          -- WarnType: 0 SYYP, 1 TSGLYP
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_forbiden (        -- sic; incompatible drug pairs
  pharmacyId INTEGER NOT NULL,
  matId1     INTEGER NOT NULL,
  matId2     INTEGER NOT NULL,
  PRIMARY KEY (pharmacyId, matId1, matId2)
);

CREATE TABLE IF NOT EXISTS t_promotionHead (
  id             INTEGER NOT NULL,
  pharmacyId     INTEGER NOT NULL,
  code           TEXT,
  promotionType  INTEGER,
  creator        TEXT,
  review         TEXT,
  orderDate      DATETIME,
  startDate      DATETIME,
  endDate        DATETIME,
  target         INTEGER,                      -- 1 all, 2 members, 3 non-members
  isScore        BOOLEAN,
  isDiscount     BOOLEAN,
  isTime         BOOLEAN,
  isCount        BOOLEAN,
  isLimitedVip   BOOLEAN,
  startTime      TEXT,
  endTime        TEXT,
  limitedMethod  INTEGER,
  limitedNum     REAL,
  limitedClass   TEXT,
  discountMethod INTEGER,
  scoreMultiple  REAL,
  salestype      TEXT,
  state          INTEGER DEFAULT 0,            -- only state = 0 is loaded
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_promotionItem (
  id                INTEGER NOT NULL,
  pharmacyId        INTEGER NOT NULL,
  promId            INTEGER,
  promotionType     INTEGER,
  matId             INTEGER,
  matCode           TEXT,
  matName           TEXT,
  baseLine          REAL,
  retailPrice       REAL,
  promotionPrice    REAL,
  promotionVipPrice REAL,
  limitedCount      REAL,
  limitedNum        REAL,
  discountRadix     REAL,
  lessenAmount      REAL,
  giveNum           REAL,
  givelimited       REAL,
  differencePrice   REAL,
  giveMatId         INTEGER,
  remark            TEXT,
  state             INTEGER,
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_bargain_type (
  id             INTEGER NOT NULL,
  pharmacyId     INTEGER NOT NULL,
  code           TEXT,
  name           TEXT,
  sellbytype     TEXT,
  limitnum       INTEGER,
  limitstartdate DATETIME,                     -- written as 'yyyy-MM-dd HH:mm:ss' text
  limitenddate   DATETIME,
  remark         TEXT,
  PRIMARY KEY (id, pharmacyId)
);

CREATE TABLE IF NOT EXISTS t_bargain_type_item (
  id                INTEGER NOT NULL,
  pharmacyId        INTEGER NOT NULL,
  matId             INTEGER,
  bargainId         INTEGER,
  bargainDescripStr TEXT,
  PRIMARY KEY (id, pharmacyId)
);

-- identical to DbRepair Action0 (2.1.11.7)
CREATE TABLE IF NOT EXISTS t_payment_type (
id integer primary key not null,
pharmacyId integer not null,
[name] text,
hide  bool,
[system] bool,
[delete] bool,
createDate datetime,
createUser integer,
updateDate datetime,
updateUser integer
);

-- identical to DbRepair Action1 (2.1.11.7)
CREATE TABLE if not exists t_recommend_medicine
                           (
                             id TEXT PRIMARY KEY NOT NULL,
                             pharmacyId   INT,
                             pharmacyName TEXT,
                             matid        INT,
                             matCode TEXT,
                             barCode      TEXT,
                             matName TEXT,
                             commonName   TEXT,
                             dosage TEXT,
                             spec         TEXT,
                             unitId INT,
                             manufName    TEXT,
                             productArea TEXT,
                             licenseNum   TEXT,
                             headid TEXT
                            );

-- identical to DbRepair Action2 (2.1.11.7)
CREATE TABLE if not exists t_recommend_sell_medicine
                           (
                                id              TEXT PRIMARY KEY NOT NULL,
                                describe        TEXT,
                                recommendReason TEXT,
                                recommender     TEXT,
                                recommendDate   DATETIME,
                                createUserId    TEXT,
                                createDate      DATETIME,
                                updateUserId    TEXT,
                                updateDate      DATETIME,
                                pharmacyId      INT,
                                pharmacyName    TEXT,
                                orderNum        TEXT
                            );

-- ---- locally created transactions (ids from HiloPrimaryKey unless noted) ---------------
-- evipId/evipActivityId/evipCardCode are also added by DbRepair Action6 (3.1.1.3, skipped when
-- 'evipId' already present).
CREATE TABLE IF NOT EXISTS t_sales (
  id             INTEGER PRIMARY KEY NOT NULL,  -- HiloPrimaryKey 't_sales'
  pharmacyId     INTEGER NOT NULL,
  code           TEXT,                          -- server code after upload
  vipCode        TEXT,
  salesType      TEXT,                          -- '销售' / '退货'
  salesModel     TEXT,                          -- e.g. '中药模式','中药补单'
  posNum         TEXT,
  casher         INTEGER,
  casherName     TEXT,
  allOff         REAL,
  round          REAL,
  total          REAL,
  createDate     DATETIME,
  upState        BOOLEAN DEFAULT 0,             -- written '1'/'0'
  tieshu         INTEGER DEFAULT 1,             -- repeat count (herbal doses)
  timeStamp      INTEGER,
  orderDAte      DATETIME,                      -- sic, case-insensitive
  orderOff       REAL,
  rowCount       INTEGER,
  ixbenexCode    TEXT,
  ixbenexOff     REAL DEFAULT 0,
  yunRebatePh    REAL DEFAULT 0,
  yunPromType    INTEGER,
  isDelete       BOOLEAN DEFAULT 0,
  isOnline       BOOLEAN DEFAULT 0,
  isComplement   BOOLEAN DEFAULT 0,
  remark         TEXT,
  evipId         text,
  evipActivityId text,
  evipCardCode   text
);

-- promDescription is also added by DbRepair Action3 (2.1.11.7, skipped when present)
CREATE TABLE IF NOT EXISTS t_sales_item (
  id              INTEGER PRIMARY KEY NOT NULL, -- HiloPrimaryKey 't_sales_item'
  pharmacyId      INTEGER NOT NULL,
  salesId         INTEGER NOT NULL,
  code            TEXT,
  matId           INTEGER,
  matCode         TEXT,
  matName         TEXT,
  manufName       TEXT,
  spec            TEXT,
  unitId          INTEGER,
  unitName        TEXT,
  batchNum        TEXT,
  amount          REAL,
  price           REAL,
  off             REAL,
  total           REAL,
  saler           INTEGER,
  credit          REAL,
  shelfId         INTEGER,
  validateDate    DATETIME,
  pricingId       INTEGER,
  piats           TEXT,
  codeLevel       INTEGER,
  promDescription text
);

CREATE TABLE IF NOT EXISTS t_sales_payment (
  id         INTEGER PRIMARY KEY,               -- insert omits id (rowid); Hilo reads max(id)
  pharmacyId INTEGER NOT NULL,
  salesId    INTEGER NOT NULL,
  payType    INTEGER,                           -- 0 change,1 cash,2 bank,3 stored value,4 voucher,5 medicare, else t_payment_type.id
  payment    REAL,
  content    text,                              -- also DbRepair Action7
  couponType integer                            -- also DbRepair Action9
);

CREATE TABLE IF NOT EXISTS t_sales_promotions (
  id           INTEGER PRIMARY KEY,             -- not referenced; rowid
  salesId      INTEGER NOT NULL,
  salesItemId  INTEGER,
  promItemId   INTEGER,
  promItemType TEXT
);

CREATE TABLE IF NOT EXISTS t_sales_upLog (
  id         INTEGER PRIMARY KEY,               -- HiloPrimaryKey.SALES_UPLOG constant (unused); insert omits id
  pharmacyId INTEGER,
  posNum     TEXT,
  userId     INTEGER,
  salesId    INTEGER NOT NULL,
  upState    TEXT,
  upTime     DATETIME,
  failError  TEXT
);

-- identical to DbRepair Action4 (3.1.0.7); id = t_sales.id
CREATE TABLE if not exists t_sales_vice ( 
id integer primary key not null, 
pharmacyId  integer not null, 
retailTotal  real  not null, 
retailDiscount	real  not null, 
receivableTotal real  not null, 
receivableDiscount  real  not null, 
costTotal real  not null, 
profitTotal  real  not null, 
profitRate  real  not null, 
amountTotal  real  not null, 
typeTotal integer not null, 
createDate  datetime not null 
);

-- identical to DbRepair Action5 (3.1.0.7); id = t_sales_item.id
CREATE TABLE IF NOT EXISTS t_sales_item_vice(
id integer primary key not null,
pharmacyId  integer not null,
salesId integer not null,
 orderDate datetime not null,
 orderOff real  not null,
 matId integer not null,
 matName TEXT  not null,
 saler integer null,
 salerName TEXT  null,
 spec  TEXT  null,
 [repeat] integer not null,
 totalAmount  real  not null,
 retail real  not null,
 retailTotal  real  not null,
 retailDiscount real  not null,
 receivableTotal real  not null,
 receivableDiscount  real  not null,
 [round] real  not null,
 realPrice real not null,
 realTotal real not null,
 costPrice real not null,
 costTotal real not null,
 profitTotal real not null,
 profitRate real not null,
 createDate datetime not null
 );

-- single-store prescriptions (ChainType Relation)
CREATE TABLE IF NOT EXISTS t_prescriptionnew (
  id               INTEGER PRIMARY KEY NOT NULL,  -- HiloPrimaryKey 't_prescriptionnew' (written as string)
  pharmacyId       INTEGER NOT NULL,
  salesId          INTEGER,
  prescriptionType INTEGER,
  medicalType      TEXT,
  payType          INTEGER,
  outPatient       TEXT,
  department       TEXT,
  prescriptionCode TEXT,
  prescriptionDate DATETIME,
  clinical         TEXT,
  advice           TEXT,
  patientName      TEXT,
  sex              INTEGER,
  age              INTEGER,
  cardCode         TEXT,
  phone            TEXT,
  address          TEXT,
  money            REAL,
  doctor           TEXT,
  checker          TEXT,
  deployment       TEXT,
  rechecker        TEXT,
  [grant]          TEXT,
  [repeat]         INTEGER,
  agentName        TEXT,
  agentCard        TEXT,
  preId            TEXT,
  pregnancyDay     INTEGER,
  liver            INTEGER,
  renal            INTEGER,
  vipCode          TEXT,
  nature           INTEGER
);

CREATE TABLE IF NOT EXISTS t_prescription_itemnew (
  id               INTEGER PRIMARY KEY NOT NULL,  -- HiloPrimaryKey 't_prescription_itemnew'
  pharmacyId       INTEGER NOT NULL,
  salesId          INTEGER,
  prescriptionId   INTEGER,
  prescriptionCode TEXT,
  salesCode        TEXT,
  salesDate        DATETIME,
  matCode          TEXT,
  dosage           TEXT,
  spec             TEXT,
  unitName         TEXT,
  manufName        TEXT,
  amount           REAL,
  price            REAL,
  priceTotal       REAL,
  useMethod        TEXT,
  matName          TEXT,
  productArea      TEXT,
  frequencyDays    INTEGER,
  dailyFrequency   INTEGER,
  dosePerIntake    REAL
);

-- chain-store prescriptions (other chain types)
CREATE TABLE IF NOT EXISTS t_prescriptionChain (
  id                 INTEGER PRIMARY KEY NOT NULL, -- HiloPrimaryKey 't_prescriptionChain'
  pharmacyId         INTEGER NOT NULL,
  salesId            INTEGER,
  pharmacyName       TEXT,
  status             INTEGER,
  prescriptionType   INTEGER,
  medicalType        TEXT,
  payType            INTEGER,
  outPatient         TEXT,
  department         TEXT,
  prescriptionCode   TEXT,
  prescriptionDate   DATETIME,
  clinical           TEXT,
  advice             TEXT,
  patientName        TEXT,
  sex                INTEGER,
  age                INTEGER,
  cardCode           TEXT,
  phone              TEXT,
  address            TEXT,
  money              REAL,
  doctor             TEXT,
  auditUserId        TEXT,
  auditUserName      TEXT,
  auditDate          DATETIME,
  auditOpinion       TEXT,
  auditResult        INTEGER,
  deploymentUserId   TEXT,
  deploymentUserName TEXT,
  deploymentDate     DATETIME,
  recheckUserId      TEXT,
  recheckUserName    TEXT,
  recheckDate        DATETIME,
  grantUserId        TEXT,
  grantUserName      TEXT,
  grantDate          DATETIME,
  [repeat]           INTEGER,
  agentName          TEXT,
  agentCard          TEXT,
  nature             INTEGER,
  vipCode            TEXT,
  pregnancyDay       INTEGER,
  liver              INTEGER,
  renal              INTEGER,
  createDate         DATETIME,
  createUserId       TEXT,
  updateDate         DATETIME,
  updateUserId       TEXT,
  salesCode          TEXT,
  salesDate          DATETIME,
  finish             BOOLEAN,
  preId              TEXT
);

CREATE TABLE IF NOT EXISTS t_prescription_itemChain (
  id               INTEGER PRIMARY KEY NOT NULL,  -- HiloPrimaryKey 't_prescription_itemChain'
  pharmacyId       INTEGER NOT NULL,
  salesId          INTEGER,
  pharmacyName     TEXT,
  headId           INTEGER,                       -- = prescription id
  prescriptionCode TEXT,
  salesCode        TEXT,
  salesDate        DATETIME,
  matCode          TEXT,
  dosage           TEXT,
  spec             TEXT,
  unitName         TEXT,
  manufName        TEXT,
  amount           REAL,
  price            REAL,
  priceTotal       REAL,
  useMethod        TEXT,
  matName          TEXT,
  matId            INTEGER,
  frequencyDay     INTEGER,
  dailyFrequency   INTEGER,
  dosePerintake    REAL,
  salesItemId      INTEGER,
  createDate       DATETIME,
  createUserId     TEXT
);


-- ---- rows the till needs at first start ----------------------------------------------------
-- AppConfig.SaveConfigs reads the stored forceChange value and calls ToLower() on it.
INSERT OR IGNORE INTO t_posSettings_new (setName, setValue) VALUES ('forceChange', 'False');
-- The server the till logs in to and syncs with (AppConfig.CurrentServer, host:port; the ServerSetting dialog changes it):
-- the stand-in server on this machine.
INSERT OR IGNORE INTO t_servers ([server], [selected]) VALUES ('127.0.0.1:8090', 1);
-- The receipt printer and cash box are a device: on this machine the file port stands in (PortClass.File = 4;
-- PosFileDriver appends the slips to logs/<port> beside the till). The settings screen changes it.
INSERT OR IGNORE INTO t_posSettings_new (setName, setValue) VALUES ('printerName', '通用打印机(文件)');
INSERT OR IGNORE INTO t_posSettings_new (setName, setValue) VALUES ('printerPort', 'receipt.txt');
INSERT OR IGNORE INTO t_posSettings_new (setName, setValue) VALUES ('printerClass', '4');
