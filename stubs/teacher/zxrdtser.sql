-- 教师机数据库 zxrdtser 的替身（stand-in for the teacher machine's MySQL database）
-- 表与存储过程按客户端 002_ZalneVik/src/BLL/TDAL/*.cs 与 005_DalneTo 的调用写成；
-- 科目文件由 start.sh 启动时用 loaddata.py 装入 datafile_<分区> 表。
DROP DATABASE IF EXISTS zxrdtser;
CREATE DATABASE zxrdtser CHARACTER SET utf8mb4;
USE zxrdtser;

-- 试卷（getLastExam 取 eFixed=2 的当前试卷，客户端把它当作 300 号教师试卷）
CREATE TABLE examination (eId INT AUTO_INCREMENT PRIMARY KEY, eNo INT NOT NULL UNIQUE, eName VARCHAR(100), eNum INT,
  eQNoList TEXT, eClassList TEXT, eValueList TEXT, eTime INT, eTypeList VARCHAR(255), eTypeNum VARCHAR(255),
  eFixed INT NOT NULL DEFAULT 0, eInitTime DATETIME DEFAULT CURRENT_TIMESTAMP);
-- 考试记录；historykaoshi 列序须与 kaoshi 相同（INSERT ... SELECT *）
CREATE TABLE kaoshi (pid INT AUTO_INCREMENT PRIMARY KEY, userNo VARCHAR(50), userName VARCHAR(50), userClass VARCHAR(50),
  pcName VARCHAR(50), pcIP VARCHAR(50), starttime VARCHAR(30), overtime VARCHAR(30) DEFAULT '', state VARCHAR(20),
  ques VARCHAR(100), score DECIMAL(7,2) DEFAULT 0, memo VARCHAR(50), scorelist VARCHAR(500), userMemo VARCHAR(20),
  KEY(memo), KEY(userNo));
CREATE TABLE historykaoshi LIKE kaoshi;
CREATE TABLE syspc (pcId INT AUTO_INCREMENT PRIMARY KEY, pcName VARCHAR(50), pcNo VARCHAR(50) UNIQUE, pcIP VARCHAR(50),
  pcMac VARCHAR(50), pcCode VARCHAR(50), pcState INT DEFAULT 0, pcLogTime DATETIME, pcLast DATETIME, pcTest VARCHAR(10),
  pcJqm VARCHAR(29), pcStrZcm VARCHAR(29), pcNumZcm VARCHAR(23), pcIsReg INT DEFAULT 0, pcMemo VARCHAR(10));
CREATE TABLE sysuser (userNo VARCHAR(50) PRIMARY KEY, userPwd VARCHAR(50) DEFAULT '', userName VARCHAR(50),
  userClass VARCHAR(50), userSex VARCHAR(10), userAge INT DEFAULT 0, userStats INT DEFAULT 0,
  userCreditID VARCHAR(30) DEFAULT '', userCardNo VARCHAR(30) DEFAULT '', userPhoneNumber VARCHAR(30) DEFAULT '',
  userMemo VARCHAR(100) DEFAULT '');
CREATE TABLE parainfo (paraName VARCHAR(50) PRIMARY KEY, paraValue TEXT, paraText TEXT);
-- 文件分区表模板，每个分区（system、sysdll、sysdll1、科目、封面、题类）一张 datafile_<分区>
CREATE TABLE datafile_0 (fileName VARCHAR(100) PRIMARY KEY, md5 CHAR(32), fileBin LONGBLOB, fileBk VARCHAR(10) DEFAULT '',
  lastdate DATETIME, filePath VARCHAR(255) DEFAULT '') ENGINE=MyISAM;

-- 教师端参数：kmdm 为教师机的科目（getConStat 回答 success[kmdm]，值由 loaddata.py 按样例科目填入），
-- md5 为学生端版本（3.0.0.0 → 3000）
INSERT INTO parainfo(paraName,paraValue,paraText) VALUES
 ('kmdm','',''),('school','示例实验中学',''),('area','示例市',''),('md5','3000',''),
 ('qiangzhi','YESUNO',''),('repeat','NOREPEAT',''),('examstyle','NOREAL',''),('examansjiao','NOREAL',''),
 ('conntimes','0','');
-- 考生名单
INSERT INTO sysuser(userNo,userName,userClass,userSex,userMemo) VALUES
 ('20240101','张明','高一(1)班','男',''),('20240102','李华','高一(1)班','女',''),('20240103','王芳','高一(2)班','女','');

DELIMITER $$
CREATE PROCEDURE getConStat(OUT my_con VARCHAR(100))
BEGIN
  SELECT CONCAT('success[', paraValue, ']') INTO my_con FROM parainfo WHERE paraName='kmdm';
  SELECT my_con;
END$$
CREATE PROCEDURE getValueByPara(OUT my_Value TEXT, IN para_Name VARCHAR(50))
BEGIN
  SET my_Value = '';
  SELECT paraValue INTO my_Value FROM parainfo WHERE paraName=para_Name;
  SELECT my_Value;
END$$
CREATE PROCEDURE getKaoshiList()
BEGIN
  SELECT * FROM kaoshi ORDER BY pid;
END$$
-- 同一场考试（memo 相同）开考与交卷各调用一次：有则更新，交卷时记下交卷时间
CREATE PROCEDURE saveKaoshi(IN k_userNo VARCHAR(50), IN k_userName VARCHAR(50), IN k_userClass VARCHAR(50),
  IN k_pcName VARCHAR(50), IN k_pcIP VARCHAR(50), IN k_starttime VARCHAR(30), IN k_state VARCHAR(20),
  IN k_ques VARCHAR(100), IN k_score VARCHAR(20), IN k_memo VARCHAR(50), IN k_scorelist VARCHAR(500),
  IN k_userMemo VARCHAR(20))
BEGIN
  DECLARE ot VARCHAR(30) DEFAULT '';
  IF k_state = '已交卷' THEN SET ot = DATE_FORMAT(NOW(), '%Y-%m-%d %H:%i:%s'); END IF;
  IF EXISTS (SELECT 1 FROM kaoshi WHERE memo = k_memo) THEN
    UPDATE kaoshi SET userNo=k_userNo, userName=k_userName, userClass=k_userClass, pcName=k_pcName, pcIP=k_pcIP,
      state=k_state, ques=k_ques, score=IFNULL(NULLIF(k_score,''),0), scorelist=k_scorelist, userMemo=k_userMemo,
      overtime=IF(ot='', overtime, ot) WHERE memo = k_memo;
  ELSE
    INSERT INTO kaoshi(userNo,userName,userClass,pcName,pcIP,starttime,overtime,state,ques,score,memo,scorelist,userMemo)
      VALUES(k_userNo,k_userName,k_userClass,k_pcName,k_pcIP,k_starttime,ot,k_state,k_ques,IFNULL(NULLIF(k_score,''),0),
      k_memo,k_scorelist,k_userMemo);
  END IF;
END$$
CREATE PROCEDURE getSysPCList()
BEGIN
  SELECT * FROM syspc ORDER BY pcIP;
END$$
CREATE PROCEDURE getTop5Pc()
BEGIN
  SELECT * FROM syspc ORDER BY pcLast DESC LIMIT 5;
END$$
-- 学生机登记：按 pcNo 有则更新，无则新增（新机器 p_Id 为 "temp"，pcId 自增）
CREATE PROCEDURE saveSysPc(IN p_Id VARCHAR(50), IN p_Name VARCHAR(50), IN p_No VARCHAR(50), IN p_IP VARCHAR(50),
  IN p_Mac VARCHAR(50), IN p_State INT, IN p_Test VARCHAR(10), IN p_Jqm VARCHAR(29), IN p_StrZcm VARCHAR(29),
  IN p_NumZcm VARCHAR(23), IN p_IsReg INT, IN p_Memo VARCHAR(10), IN p_Code VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM syspc WHERE pcNo = p_No) THEN
    UPDATE syspc SET pcName=p_Name, pcIP=p_IP, pcMac=p_Mac, pcState=p_State, pcTest=p_Test, pcJqm=p_Jqm,
      pcStrZcm=p_StrZcm, pcNumZcm=p_NumZcm, pcIsReg=p_IsReg, pcMemo=p_Memo, pcCode=p_Code, pcLast=NOW() WHERE pcNo = p_No;
  ELSE
    INSERT INTO syspc(pcName,pcNo,pcIP,pcMac,pcCode,pcState,pcLogTime,pcLast,pcTest,pcJqm,pcStrZcm,pcNumZcm,pcIsReg,pcMemo)
      VALUES(p_Name,p_No,p_IP,p_Mac,p_Code,p_State,NOW(),NOW(),p_Test,p_Jqm,p_StrZcm,p_NumZcm,p_IsReg,p_Memo);
  END IF;
END$$
CREATE PROCEDURE getLastExam()
BEGIN
  SELECT * FROM examination WHERE eFixed = 2 ORDER BY eInitTime DESC;
END$$
-- 下面三个按分区名拼表名（只许字母、数字、下划线），文件名作为参数
CREATE PROCEDURE getFileMd5(IN file_Name VARCHAR(100), IN area_class VARCHAR(20))
BEGIN
  IF area_class REGEXP '^[A-Za-z0-9_]+$' THEN
    SET @zx_sql = CONCAT('SELECT md5 FROM datafile_', area_class, ' WHERE fileName = ?');
    SET @zx_f = file_Name;
    PREPARE zx_st FROM @zx_sql; EXECUTE zx_st USING @zx_f; DEALLOCATE PREPARE zx_st;
  END IF;
END$$
CREATE PROCEDURE getFileContent(IN file_Name VARCHAR(100), IN area_class VARCHAR(20))
BEGIN
  IF area_class REGEXP '^[A-Za-z0-9_]+$' THEN
    SET @zx_sql = CONCAT('SELECT fileBin FROM datafile_', area_class, ' WHERE fileName = ?');
    SET @zx_f = file_Name;
    PREPARE zx_st FROM @zx_sql; EXECUTE zx_st USING @zx_f; DEALLOCATE PREPARE zx_st;
  END IF;
END$$
CREATE PROCEDURE getFileListMd5(IN area_class VARCHAR(20))
BEGIN
  IF area_class REGEXP '^[A-Za-z0-9_]+$' THEN
    SET @zx_sql = CONCAT('SELECT fileName, md5, fileBk, lastdate FROM datafile_', area_class);
    PREPARE zx_st FROM @zx_sql; EXECUTE zx_st; DEALLOCATE PREPARE zx_st;
  END IF;
END$$
DELIMITER ;
