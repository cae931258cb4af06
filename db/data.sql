-- 示例数据

-- sd_hospital 的密码 his2026，以 EncryptText 的 Encrypt 加密
insert into sd_hospital.xt_DBMS00 values ('sd_hospital', '323329686A686C', '1');

insert into DrugInfo values ('YP001', 'amxl', 'afem', '阿莫西林胶囊', '0.25g*24粒', '12.50', 300, '甲类', 0, '0', 'XM001', 1, 'amxljn', 'afemjn');
insert into DrugInfo values ('YP002', 'asply', 'bamf', '阿司匹林肠溶片', '100mg*30片', '8.80', 500, '甲类', 0, '16711680', 'XM002', 3, 'aspljrp', 'bamfjr');
insert into DrugInfo values ('YP003', 'tmsm', 'tgts', '头孢克肟分散片', '0.1g*6片', '25.00', 120, '乙类', 0.1, '$0000FF', 'XM003', 2, 'tbkwfsp', 'ueds');
insert into DrugInfo values ('YP004', 'blfnk', 'ubtg', '布洛芬缓释胶囊', '0.3g*20粒', '15.60', 80, '乙类', 0.2, '0', 'XM004', 0, 'blfhsjn', 'ubtg');
insert into DrugInfo values ('YP005', 'pttt', 'ugwo', '葡萄糖注射液', '5%*250ml', '3.20', 1000, '甲类', 0, '0', 'XM005', 0, 'pttzsy', 'ugwo');

insert into bm_yysfxm values ('SF001', '一次性输液器', 2.50);
insert into bm_yysfxm values ('SF002', '静脉输液费', 6.00);
insert into bq_dcxmgz values ('SF001', 'XM005', '0', 0);
insert into bq_dcxmgz values ('SF002', 'XM005', '0', 0);

insert into BM_BZD000 values (1, 'DrugInfo', '药品信息', 1);
insert into BM_BZD000 values (2, 'ZS_ZNCHB0', '智能词汇', 2);
insert into BM_BZDZD0 values (1, 'DRUGCODE', '药品编码', '1', '1', 1);
insert into BM_BZDZD0 values (1, 'PINYINCODE', '拼音码', '2', '1', 2);
insert into BM_BZDZD0 values (1, 'WUBICODE', '五笔码', '3', '1', 3);
insert into BM_BZDZD0 values (1, 'DRUGNAME', '药品名称', '4', '1', 4);
insert into BM_BZDZD0 values (1, 'SPECIFICATION', '药品规格', '5', '1', 5);
insert into BM_BZDZD0 values (1, 'COLOUR', '显示颜色', '6', '2', 6);
insert into BM_BZDZD0 values (1, 'YFID00', '药品项目ID', '7', '2', 7);
insert into BM_BZDZD0 values (1, 'RETAILPRICE', '零售价', '0', '1', 8);
insert into BM_BZDZD0 values (1, 'STOCKAMOUNT', '库存数量', '0', '1', 9);
insert into BM_BZDZD0 values (2, 'CHBH00', '词汇编号', '1', '1', 1);
insert into BM_BZDZD0 values (2, 'PYM000', '拼音码', '2', '1', 2);
insert into BM_BZDZD0 values (2, 'WBM000', '五笔码', '3', '1', 3);
insert into BM_BZDZD0 values (2, 'XSNR00', '显示内容', '4', '1', 4);
insert into BM_BZDZD0 values (2, 'ZNCHID', '词汇ID', '7', '2', 5);

-- 已保存的设置：1 药品（DrugInfo），2 智能词汇（ZS_ZNCHB0）
insert into BM_FZSRF0 values (1, 1, '药品', 'DrugInfo', '', 'DRUGCODE', '1', 420, 260, '药品字典');
insert into BM_FZSRF1 values (1, 99, 'YFID00', 'ID', 10, '0', '7', '0');
insert into BM_FZSRF1 values (1, 99, 'SPECIFICATION', 'SPECIFICATION', 10, '0', '5', '0');
insert into BM_FZSRF1 values (1, 99, 'COLOUR', 'COLOUR', 10, '0', '6', '0');
insert into BM_FZSRF1 values (1, 99, 'DRUGNAME', '名称', 10, '0', '4', '0');
insert into BM_FZSRF1 values (1, 1, 'DRUGCODE', '编码', 60, '1', '0', '0');
insert into BM_FZSRF1 values (1, 2, 'DRUGNAME', '药品名称', 120, '1', '0', '0');
insert into BM_FZSRF1 values (1, 3, 'PINYINCODE', '拼音码', 60, '1', '0', '0');
insert into BM_FZSRF1 values (1, 4, 'WUBICODE', '五笔码', 60, '0', '0', '0');
insert into BM_FZSRF1 values (1, 5, 'RETAILPRICE', '零售价', 60, '1', '0', '0');
insert into BM_FZSRF1 values (1, 6, 'YFID00', 'ID', 10, '0', '0', '0');
insert into BM_FZSRF1 values (1, 7, 'SPECIFICATION', '药品规格', 10, '0', '0', '0');
insert into BM_FZSRF1 values (1, 8, 'COLOUR', '显示颜色', 10, '0', '0', '0');
insert into BM_FZSRF1 values (1, 1, 'DRUGCODE', '编码', 80, '0', '1', '0');
insert into BM_FZSRF1 values (1, 2, 'PINYINCODE', '拼音码', 80, '0', '2', '1');
insert into BM_FZSRF1 values (1, 3, 'WUBICODE', '五笔码', 80, '0', '3', '0');
insert into BM_FZSRF1 values (1, 4, 'DRUGNAME', '名称', 80, '0', '3', '0');

insert into BM_FZSRF0 values (2, 2, '智能词汇', 'ZS_ZNCHB0', 'len(CHBH00)=5', 'CHBH00', '1', 360, 240, '智能词汇');
insert into BM_FZSRF1 values (2, 99, 'XSNR00', '名称', 10, '0', '4', '0');
insert into BM_FZSRF1 values (2, 1, 'CHBH00', '词汇编号', 100, '1', '0', '0');
insert into BM_FZSRF1 values (2, 2, 'XSNR00', '显示内容', 200, '1', '0', '0');
insert into BM_FZSRF1 values (2, 3, 'PYM000', '拼音码', 10, '0', '0', '0');
insert into BM_FZSRF1 values (2, 4, 'WBM000', '五笔码', 10, '0', '0', '0');
insert into BM_FZSRF1 values (2, 1, 'CHBH00', '编码', 80, '0', '1', '0');
insert into BM_FZSRF1 values (2, 2, 'PYM000', '拼音码', 80, '0', '2', '1');
insert into BM_FZSRF1 values (2, 3, 'WBM000', '五笔码', 80, '0', '3', '0');
insert into BM_FZSRF1 values (2, 4, 'XSNR00', '名称', 80, '0', '3', '0');

-- 智能词汇：下级编号比上级长五位
insert into ZS_ZNCHB0 values (1, '00001', '头痛', 'tt', 'uu');
insert into ZS_ZNCHB0 values (2, '0000100001', '头痛伴恶心', 'ttbex', 'uuwg');
insert into ZS_ZNCHB0 values (3, '000010000100001', '头痛伴恶心呕吐', 'ttbexot', 'uuwgkk');
insert into ZS_ZNCHB0 values (4, '00002', '发热', 'fr', 'nt');
insert into ZS_ZNCHB0 values (5, '0000200001', '高热', 'gr', 'ym');
insert into ZS_CHGXB0 values (1, 1, 2);
insert into ZS_CHGXB0 values (2, 2, 3);
insert into ZS_CHGXB0 values (3, 4, 5);

insert into BM_ZSK000 values (1, '高血压护理常规', '低盐饮食，规律服药，监测血压。', '护理', '');
insert into BM_ZSK000 values (2, '糖尿病护理常规', '控制饮食，监测血糖。', '护理', '');
insert into BM_ZSK000 values (3, '高血压用药指导', '按时服用降压药。', '用药', '');
