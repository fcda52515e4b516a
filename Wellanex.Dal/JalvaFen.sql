-- 数据库结构：数据库文件 JalvaFen.db 不存在时，由 OLE DB 替身据此建库（见 stubs/OleDb）。
-- 列的声明类型即 Access 的类型：INTEGER 整型，CURRENCY 货币，DOUBLE 双精度，DATETIME 日期/时间，TEXT 文本。
CREATE TABLE fahuoshang (Id INTEGER PRIMARY KEY AUTOINCREMENT, fahuoshangmingcheng TEXT, fashuoshangdizhi TEXT,
    fahuoshangdianhua TEXT, fahuoshanglianxiren TEXT, fahuoshangbeizhu TEXT);
CREATE TABLE fanhuobiao (Id INTEGER PRIMARY KEY AUTOINCREMENT, fanhuoriqi DATETIME, jiehuogongsi TEXT, jiehuoren TEXT,
    jiehuodianhua TEXT, jiehuodizhi TEXT, fahuogongsi TEXT, fahuoren TEXT, fahuorendizhi TEXT, fahuorendianhuo TEXT,
    fahuobeizhu TEXT);
CREATE TABLE Gouwuche (Id INTEGER PRIMARY KEY AUTOINCREMENT, Riqi DATETIME, Shangpinmingcheng TEXT, Danjia CURRENCY,
    Shuliang DOUBLE, Danwei TEXT);
CREATE TABLE Hyxf (ID INTEGER PRIMARY KEY AUTOINCREMENT, Rq DATETIME, Kahao TEXT, ChzYe CURRENCY, Xfxm TEXT,
    Hdjf INTEGER, Jfxf INTEGER, Zhekou DOUBLE, Shishoujine CURRENCY, Beizhu TEXT, Czkxf CURRENCY);
CREATE TABLE Hyzl (ID INTEGER PRIMARY KEY AUTOINCREMENT, Hykh TEXT, Xm TEXT, Dizhi TEXT, Dianhua TEXT, Shengri DATETIME,
    Jibie TEXT, Hycz CURRENCY, Bkjf INTEGER, Zhekou DOUBLE, Beizhu TEXT);
CREATE TABLE kehutuihuo (Id INTEGER PRIMARY KEY AUTOINCREMENT, shangpinmingcheng TEXT, shuliang CURRENCY,
    tuihuoyuanyin TEXT, tuihuoren TEXT, beizhu TEXT);
CREATE TABLE shangpinxinxi (Id INTEGER PRIMARY KEY AUTOINCREMENT, Shangpinbianma TEXT, Shangpinmingcheng TEXT,
    Shangpindanwei TEXT, Shangpinguige TEXT, Shangpinxinghao TEXT, Shangpinjinjia CURRENCY, Shangpinshoujia CURRENCY,
    Shangpinshuliang DOUBLE, Shangpinbaojing DOUBLE, Shangpinbeizhu TEXT);
CREATE TABLE shezhang (Id INTEGER PRIMARY KEY AUTOINCREMENT, shezhangriqi DATETIME, shezhangdanwei TEXT,
    shezhangxiangmu TEXT, shezhangren TEXT, shezhangjine INTEGER, shezhangzhuangtai TEXT, shezhangbeizhu TEXT);
CREATE TABLE shouru (Id INTEGER PRIMARY KEY AUTOINCREMENT, Rq DATETIME, Xm TEXT, Jine DOUBLE);
CREATE TABLE xiaoshoubiao (Id INTEGER PRIMARY KEY AUTOINCREMENT, xiaoshouriqi DATETIME, xiaoshoushangpinmingcheng TEXT,
    xiaoshoushangpindanjia CURRENCY, xiaoshoushangpinshuliang DOUBLE);
CREATE TABLE zhichu (Id INTEGER PRIMARY KEY AUTOINCREMENT, Rq DATETIME, Xm TEXT, Jine DOUBLE);

-- 软件设置（SetDal）：每个键一行，值初始为空
CREATE TABLE shezhi (Id INTEGER PRIMARY KEY AUTOINCREMENT, Jian TEXT, Zhi TEXT);
INSERT INTO shezhi (Jian, Zhi) VALUES ('公司名称', ''), ('地址', ''), ('电话', ''), ('广告', ''), ('软件名称', ''),
    ('开发公司', ''), ('软件版权', ''), ('Zcm', ''), ('abcdefg', ''), ('Kgymm', '');

-- 操作员（CaozuoyuanDAL）：密码存 MD5；初始操作员 admin，密码 admin
CREATE TABLE caozuoyuan (Id INTEGER PRIMARY KEY AUTOINCREMENT, Yonghuming TEXT, Mima TEXT);
INSERT INTO caozuoyuan (Yonghuming, Mima) VALUES ('admin', '21232f297a57a5a743894a0e4a801fc3');
