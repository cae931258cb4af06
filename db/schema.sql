-- 辅助输入法用到的 HIS 数据表（Oracle 写法；替身环境里由 MariaDB 的 Oracle 模式执行）

-- 数据库用户表：sd_hospital 的密码以 EncryptText 加密保存
create table sd_hospital.xt_DBMS00 (
  SJKYH0 varchar2(30) not null comment '数据库用户',
  SJKMM0 varchar2(200) comment '数据库密码（加密）',
  SYZT00 char(1) comment '使用状态'
) comment '数据库用户';

-- 辅助输入法设置
create table BM_FZSRF0 (
  PZID00 number(10) not null primary key comment '配置ID',
  XSXH00 number(10) comment '显示序号',
  PZMC00 varchar2(100) comment '配置名称',
  BMC000 varchar2(100) comment '表名称',
  TJYU00 varchar2(1000) comment '条件语句',
  PXYU00 varchar2(500) comment '排序语句',
  PPBZ00 char(1) comment '匹配标志',
  XZQKD0 number(10) comment '选择器宽度',
  XZQGD0 number(10) comment '选择器高度',
  PZBZ00 varchar2(500) comment '配置备注'
) comment '辅助输入法设置';

create table BM_FZSRF1 (
  PZID00 number(10) not null comment '配置ID',
  XSXH00 number(10) comment '显示序号',
  ZDMC00 varchar2(100) comment '字段名称',
  ZDBT00 varchar2(100) comment '字段标题',
  ZDKD00 number(10) comment '字段宽度',
  SFKJ00 char(1) comment '是否可见',
  ZDLX00 char(1) comment '字段类型',
  SFXZ00 char(1) comment '是否选中'
) comment '辅助输入法设置字段';

create sequence SQ_BM_FZSRF0_PZID00 start with 100 increment by 1;

-- 知识库
create table BM_ZSK000 (
  ID0000 number(10) not null primary key comment 'ID',
  MC0000 varchar2(200) comment '名称',
  NR0000 varchar2(4000) comment '内容',
  LX0000 varchar2(20) comment '类型',
  BZ0000 varchar2(500) comment '备注'
) comment '知识库';

-- 标准字典及其字段
create table BM_BZD000 (
  BID000 number(10) not null primary key comment '表ID',
  BMC000 varchar2(100) comment '表名称',
  BZWMC0 varchar2(100) comment '表中文名称',
  XSXH00 number(10) comment '显示序号'
) comment '标准字典';

create table BM_BZDZD0 (
  BID000 number(10) not null comment '表ID',
  ZDMC00 varchar2(100) comment '字段名称',
  ZDZWMC varchar2(100) comment '字段中文名称',
  ZDBZ00 char(1) comment '字段标志：1编码 2拼音码 3五笔码 4名称 5大文本 6颜色 7主键',
  BXZ002 char(1) comment '可选标志',
  XSXH00 number(10) comment '显示序号'
) comment '标准字典字段';

-- 收费项目与带出项目规则
create table bm_yysfxm (
  SFXMID varchar2(20) not null primary key comment '收费项目ID',
  XMMC00 varchar2(100) comment '项目名称',
  SFJE00 number(12,2) comment '收费金额'
) comment '医院收费项目';

create table bq_dcxmgz (
  DCXMID varchar2(20) not null comment '带出项目ID',
  LYXMID varchar2(20) not null comment '来源项目ID',
  CSLY00 char(1) comment '产生来源',
  XMLB00 number(2) comment '项目类别'
) comment '带出项目规则';

-- 智能词汇及其关系
create table ZS_ZNCHB0 (
  ZNCHID number(10) not null primary key comment '词汇ID',
  CHBH00 varchar2(50) comment '词汇编号',
  XSNR00 varchar2(200) comment '显示内容',
  PYM000 varchar2(50) comment '拼音码',
  WBM000 varchar2(50) comment '五笔码'
) comment '智能词汇';

create table ZS_CHGXB0 (
  ID0000 number(10) not null primary key comment '关系ID',
  FJCHID number(10) not null comment '父级词汇ID',
  ZNCHID number(10) not null comment '词汇ID'
) comment '词汇关系';

create view vw_zs_chgxb0 as
  select r.FJCHID as ID0000, c.ZNCHID, c.CHBH00, c.XSNR00, c.PYM000, c.WBM000
    from ZS_CHGXB0 r, ZS_ZNCHB0 c
   where r.ZNCHID = c.ZNCHID;

create view VW_ZS_ZNCHFJB as
  select c.ZNCHID as ID0000, c.CHBH00, c.XSNR00, c.PYM000, c.WBM000
    from ZS_ZNCHB0 c
   where c.ZNCHID not in (select ZNCHID from ZS_CHGXB0);

-- 示例字典：药品
create table DrugInfo (
  DrugCode varchar2(20) not null primary key comment '药品编码',
  PinYinCode varchar2(50) comment '拼音码',
  WuBiCode varchar2(50) comment '五笔码',
  DrugName varchar2(100) comment '药品名称',
  Specification varchar2(200) comment '药品规格',
  RetailPrice varchar2(20) comment '零售价',
  StockAmount number(10) comment '库存数量',
  MedicareType varchar2(20) comment '医保类型',
  SelfExpend number(6,2) comment '自付比例',
  COLOUR varchar2(20) comment '显示颜色',
  YFID00 varchar2(20) comment '药品项目ID',
  YPSX00 number(10) comment '收藏药顺序',
  PYSM00 varchar2(50) comment '拼音首码',
  WBSM00 varchar2(50) comment '五笔首码'
) comment '药品信息';
