-- The tables and columns that the deposit-agreement forms in src/ and the platform stand-ins in stubs/ read and write.
-- The host creates the database from this file when the database file is missing.

-- agreements (协议); key zjxyb_nm; dates are yyyyMMdd text; ZJXYB_BZ is the remark, ZJXYB_BZBH the currency
CREATE TABLE ZJXYB (
    zjxyb_nm    TEXT,   -- internal key
    ZJXYB_XYBH  TEXT,   -- agreement number
    ZJXYB_LXBH  TEXT,   -- type 03..07
    zjxyb_xyzt  TEXT,   -- status 01/02/03/04/05
    ZJXYB_JGBH  TEXT,   -- centre (ZJJGZD_JGBH)
    ZJXYB_DWBH  TEXT,   -- unit (LSBZDW_DWBH)
    ZJXYB_XYZH  TEXT,   -- agreement account (ZJZH_ZHNM)
    ZJXYB_DFZH  TEXT,   -- sweep / counter account (ZJZH_ZHNM), type 07
    ZJXYB_BZBH  TEXT,   -- currency (LSWBZD_BZBH)
    ZJXYB_JE    REAL,   -- amount / limit
    ZJXYB_SHJE  REAL,   -- upward transfer limit, type 07
    ZJXYB_XHJE  REAL,   -- downward transfer limit, type 07
    ZJXYB_LL    REAL,   -- rate as a fraction
    ZJXYB_TZBL  REAL,   -- overdraft ratio
    ZJXYB_TZFS  TEXT,   -- overdraft mode "1" ratio / "2" limit
    ZJXYB_TZLX  TEXT,
    ZJXYB_SFZC  TEXT,
    ZJXYB_XM01  TEXT,   -- interest mode "0" fixed / "1" floating
    ZJXYB_XM02  TEXT,   -- floating-rate code (ZJLVDC_LVDC)
    ZJXYB_XM03  TEXT,   -- floating calculation "0" / "1"
    ZJXYB_QDRQ  TEXT,   -- signing date
    ZJXYB_QSRQ  TEXT,   -- start date
    ZJXYB_JZRQ  TEXT,   -- end date
    ZJXYB_SQR   TEXT,   -- applicant
    ZJXYB_SQRQ  TEXT,   -- application date
    zjxyb_shr   TEXT,   -- approver
    zjxyb_shrq  TEXT,   -- approval date
    ZJXYB_BZ    TEXT,   -- remark
    ZJXYB_BZ01  TEXT    -- workflow id written on submit
);

-- accounts linked to a type 06 (account-limit) agreement; ZJZHBCX returns them as table "ZJXYZH"
-- joined with ZJZH (zjzh_zhbh, ZJZH_MC)
CREATE TABLE ZJXYZH (
    ZJXYZH_XYNM TEXT,   -- agreement key (ZJXYB.zjxyb_nm)
    ZJXYZH_ZHNM TEXT    -- account (ZJZH_ZHNM)
);

-- accounts
CREATE TABLE ZJZH (
    ZJZH_ZHNM   TEXT,   -- internal id
    ZJZH_ZHBH   TEXT,   -- account code
    ZJZH_MC     TEXT,   -- account name
    zjzh_bzbh   TEXT,   -- currency (LSWBZD_BZBH)
    zjzh_bankID TEXT,   -- bank (BANKS.BankID)
    ZJZH_NWBZ   TEXT,   -- inside/outside flag '0' / '1'
    zjzh_state  TEXT,   -- '3' usable
    ZJZH_DWBH   TEXT,
    ZJZH_JGBH   TEXT,
    ZJZH_LXBH   TEXT,   -- account type
    ZJZH_XZBH   TEXT,   -- account nature
    ZJZH_ZHZ    TEXT    -- account group
);

-- which account types / natures a business may use
CREATE TABLE ZJYWZH (
    zjywzh_ywbh TEXT,   -- business ('013')
    zjywzh_zhlx TEXT,   -- '1' inside / '2' bank
    ZJYWZH_KZLX TEXT,   -- '1' by type (ZJZH_LXBH) / '2' by nature (ZJZH_XZBH)
    ZJYWZH_BH   TEXT
);

-- account daily balances
CREATE TABLE ZJZHRYEB (
    ZJZHRYEB_JGBH TEXT,
    ZJZHRYEB_RQ   TEXT  -- yyyyMMdd
);

-- banks
CREATE TABLE BANKS (
    BankID   TEXT,
    FULLNAME TEXT
);

-- currencies
CREATE TABLE LSWBZD (
    lswbzd_bzbh TEXT,
    LSWBZD_BZMC TEXT
);

-- units
CREATE TABLE LSBZDW (
    LSBZDW_DWNM TEXT,
    LSBZDW_DWBH TEXT,
    LSBZDW_DWMC TEXT
);

-- fund centres
CREATE TABLE ZJJGZD (
    ZJJGZD_JGBH TEXT,
    ZJJGZD_JGMC TEXT,
    ZJJGZD_SSDW TEXT    -- unit the centre belongs to
);

-- unit-centre links
CREATE TABLE ZJKZDW (
    ZJKZDW_DWBH TEXT,
    ZJKZDW_JGBH TEXT
);

-- floating-rate codes
CREATE TABLE ZJLVDC (
    ZJLVDC_LVDC TEXT,
    ZJLVDC_MC   TEXT,
    ZJLVDC_NLV  REAL,   -- annual rate
    ZJLVDC_ZZRQ TEXT    -- end date; NULL or ' ' while in force
);

-- data rights (ZJSJQX_LXBH '4': agreement rights; ZJSJQX_QXBH 'XGBC', 'SHQXSH')
CREATE TABLE ZJSJQX (
    ZJSJQX_QXBH TEXT,
    ZJSJQX_LXBH TEXT
);

-- parameters; written LSGSCS@YY@ in src/, the platform drops @YY@
CREATE TABLE LSGSCS (
    LSGSCS_MKID  TEXT,  -- module ('ZJ')
    LSGSCS_HSDW  TEXT,  -- centre
    LSGSCS_KEY   TEXT,  -- 'ZJ_XYTSTS', 'ZJ_CLRQYQWRQBTTSF'
    LSGSCS_VALUE TEXT
);

-- platform (stand-ins)
CREATE TABLE BILLCODE (BILLCODE_CLASS TEXT, BILLCODE_PREFIX TEXT, BILLCODE_NO INTEGER, BILLCODE_STATE TEXT);  -- bill numbers handed out: state 'U' used, 'F' free (released)
CREATE TABLE WORKFLOW (WORKFLOW_ID INTEGER PRIMARY KEY AUTOINCREMENT, WORKFLOW_BILLNM TEXT, WORKFLOW_CODE TEXT, WORKFLOW_USER TEXT, WORKFLOW_DATE TEXT);
CREATE TABLE DATARIGHT (DATARIGHT_USER TEXT, DATARIGHT_TYPE TEXT, DATARIGHT_CODE TEXT);  -- data rights held by a user (login UserName): type 'ZJXYGLBTQX' codes of ZJSJQX (XGBC, SHQXSH); type 'ZJZHZ' account groups (ZJZH_ZHZ), none recorded = all groups
