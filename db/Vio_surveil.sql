-- Surveillance violations: CVio_surveil, CVio_surveilEntity. XH is a string key that the caller supplies.
DROP TABLE IF EXISTS Vio_surveil;
CREATE TABLE Vio_surveil (
	XH varchar(50) NOT NULL PRIMARY KEY,
	CJJG varchar(100),
	CJJGMC varchar(255),
	CLFL varchar(100),
	HPZL varchar(100),
	HPHM varchar(100),
	JDCSYR varchar(255),
	SYXZ varchar(100),
	FDJH varchar(100),
	CLSBDH varchar(100),
	CSYS varchar(100),
	CLPP varchar(100),
	JTFS varchar(100),
	FZJG varchar(100),
	ZSXZQH varchar(100),
	ZSXXDZ varchar(255),
	DH varchar(100),
	LXFS varchar(100),
	TZSH varchar(100),
	TZBJ varchar(100),
	TZRQ datetime,
	CJFS varchar(100),
	WFSJ datetime,
	WFDD varchar(100),
	WFDZ varchar(255),
	WFXW varchar(100),
	FKJE decimal(12,2),
	SCZ decimal(12,2),
	BZZ decimal(12,2),
	ZQMJ varchar(100),
	CLJG varchar(100),
	CLJGMC varchar(255),
	CLSJ datetime,
	CLBJ varchar(100),
	JKFS varchar(100),
	JKBJ varchar(100),
	JKRQ datetime,
	PZBH varchar(100),
	QZCLBJ varchar(100),
	WFBH varchar(100),
	JDSBH varchar(100),
	WSJYW varchar(100),
	JDSLB varchar(100),
	DSR varchar(100),
	JBR varchar(100),
	LRR varchar(100),
	LRSJ datetime,
	JLLX varchar(100),
	CLDXBJ varchar(100),
	ZDJLBJ varchar(100),
	YDCLBJ varchar(100),
	XRMS varchar(100),
	ZDBJ varchar(100),
	DKBJ varchar(100),
	JSJG varchar(100),
	FSJG varchar(100),
	GXSJ datetime,
	BZ varchar(255),
	YWJYW varchar(100),
	YLZZ1 varchar(100),
	YLZZ2 varchar(100),
	YLZZ3 varchar(100),
	YLZZ4 varchar(100),
	YLZZ5 varchar(100),
	YLZZ6 varchar(100),
	YLZZ7 varchar(100),
	YLZZ8 varchar(100)
);

DROP PROCEDURE IF EXISTS Vio_surveilSelDel_sp;
DELIMITER //
-- pArg: the XH ('EXISTS', 'ONE', 'DELETE'), the plate number HPHM ('IllegalInfoByCarNo')
-- or the page index ('PAGE', 1 first); pSize: the page size.
CREATE PROCEDURE Vio_surveilSelDel_sp(IN pLang varchar(10), IN pMode varchar(30), IN pArg varchar(50), IN pSize int)
BEGIN
	DECLARE vSkip int;
	IF pMode = 'COUNT' THEN
		SELECT COUNT(*) FROM Vio_surveil;
	ELSEIF pMode = 'EXISTS' THEN
		SELECT COUNT(*) FROM Vio_surveil WHERE XH = pArg;
	ELSEIF pMode = 'ONE' THEN
		SELECT * FROM Vio_surveil WHERE XH = pArg;
	ELSEIF pMode = 'IllegalInfoByCarNo' THEN
		SELECT * FROM Vio_surveil WHERE HPHM = pArg ORDER BY WFSJ DESC, XH;
	ELSEIF pMode = 'PAGE' THEN
		SET vSkip = (pArg - 1) * pSize;
		SELECT * FROM Vio_surveil ORDER BY XH LIMIT vSkip, pSize;
	ELSEIF pMode = 'ALL' THEN
		SELECT * FROM Vio_surveil ORDER BY XH;
	ELSEIF pMode = 'DELETE' THEN
		DELETE FROM Vio_surveil WHERE XH = pArg;
	END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS Vio_surveilNewEdt_sp;
DELIMITER //
-- EDIT finds the row by pXH and gives it the key pNewCode (the same key unless the caller changed NewCode).
CREATE PROCEDURE Vio_surveilNewEdt_sp(IN pLang varchar(10), IN pAction varchar(10), IN pXH varchar(50),
	IN pCJJG varchar(100), IN pCJJGMC varchar(255), IN pCLFL varchar(100), IN pHPZL varchar(100),
	IN pHPHM varchar(100), IN pJDCSYR varchar(255), IN pSYXZ varchar(100), IN pFDJH varchar(100),
	IN pCLSBDH varchar(100), IN pCSYS varchar(100), IN pCLPP varchar(100), IN pJTFS varchar(100),
	IN pFZJG varchar(100), IN pZSXZQH varchar(100), IN pZSXXDZ varchar(255), IN pDH varchar(100),
	IN pLXFS varchar(100), IN pTZSH varchar(100), IN pTZBJ varchar(100), IN pTZRQ datetime,
	IN pCJFS varchar(100), IN pWFSJ datetime, IN pWFDD varchar(100), IN pWFDZ varchar(255),
	IN pWFXW varchar(100), IN pFKJE decimal(12,2), IN pSCZ decimal(12,2), IN pBZZ decimal(12,2),
	IN pZQMJ varchar(100), IN pCLJG varchar(100), IN pCLJGMC varchar(255), IN pCLSJ datetime,
	IN pCLBJ varchar(100), IN pJKFS varchar(100), IN pJKBJ varchar(100), IN pJKRQ datetime,
	IN pPZBH varchar(100), IN pQZCLBJ varchar(100), IN pWFBH varchar(100), IN pJDSBH varchar(100),
	IN pWSJYW varchar(100), IN pJDSLB varchar(100), IN pDSR varchar(100), IN pJBR varchar(100),
	IN pLRR varchar(100), IN pLRSJ datetime, IN pJLLX varchar(100), IN pCLDXBJ varchar(100),
	IN pZDJLBJ varchar(100), IN pYDCLBJ varchar(100), IN pXRMS varchar(100), IN pZDBJ varchar(100),
	IN pDKBJ varchar(100), IN pJSJG varchar(100), IN pFSJG varchar(100), IN pGXSJ datetime, IN pBZ varchar(255),
	IN pYWJYW varchar(100), IN pYLZZ1 varchar(100), IN pYLZZ2 varchar(100), IN pYLZZ3 varchar(100),
	IN pYLZZ4 varchar(100), IN pYLZZ5 varchar(100), IN pYLZZ6 varchar(100), IN pYLZZ7 varchar(100),
	IN pYLZZ8 varchar(100), IN pNewCode varchar(50))
BEGIN
	IF pAction = 'NEW' THEN
		INSERT INTO Vio_surveil (XH, CJJG, CJJGMC, CLFL, HPZL, HPHM, JDCSYR, SYXZ, FDJH, CLSBDH, CSYS, CLPP, JTFS,
			FZJG, ZSXZQH, ZSXXDZ, DH, LXFS, TZSH, TZBJ, TZRQ, CJFS, WFSJ, WFDD, WFDZ, WFXW, FKJE, SCZ, BZZ, ZQMJ,
			CLJG, CLJGMC, CLSJ, CLBJ, JKFS, JKBJ, JKRQ, PZBH, QZCLBJ, WFBH, JDSBH, WSJYW, JDSLB, DSR, JBR, LRR, LRSJ,
			JLLX, CLDXBJ, ZDJLBJ, YDCLBJ, XRMS, ZDBJ, DKBJ, JSJG, FSJG, GXSJ, BZ, YWJYW, YLZZ1, YLZZ2, YLZZ3, YLZZ4,
			YLZZ5, YLZZ6, YLZZ7, YLZZ8)
		VALUES (pXH, pCJJG, pCJJGMC, pCLFL, pHPZL, pHPHM, pJDCSYR, pSYXZ, pFDJH, pCLSBDH, pCSYS, pCLPP, pJTFS,
			pFZJG, pZSXZQH, pZSXXDZ, pDH, pLXFS, pTZSH, pTZBJ, pTZRQ, pCJFS, pWFSJ, pWFDD, pWFDZ, pWFXW, pFKJE, pSCZ,
			pBZZ, pZQMJ, pCLJG, pCLJGMC, pCLSJ, pCLBJ, pJKFS, pJKBJ, pJKRQ, pPZBH, pQZCLBJ, pWFBH, pJDSBH, pWSJYW,
			pJDSLB, pDSR, pJBR, pLRR, pLRSJ, pJLLX, pCLDXBJ, pZDJLBJ, pYDCLBJ, pXRMS, pZDBJ, pDKBJ, pJSJG, pFSJG,
			pGXSJ, pBZ, pYWJYW, pYLZZ1, pYLZZ2, pYLZZ3, pYLZZ4, pYLZZ5, pYLZZ6, pYLZZ7, pYLZZ8);
	ELSEIF pAction = 'EDIT' THEN
		UPDATE Vio_surveil SET XH = IFNULL(pNewCode, pXH), CJJG = pCJJG, CJJGMC = pCJJGMC, CLFL = pCLFL,
			HPZL = pHPZL, HPHM = pHPHM, JDCSYR = pJDCSYR, SYXZ = pSYXZ, FDJH = pFDJH, CLSBDH = pCLSBDH, CSYS = pCSYS,
			CLPP = pCLPP, JTFS = pJTFS, FZJG = pFZJG, ZSXZQH = pZSXZQH, ZSXXDZ = pZSXXDZ, DH = pDH, LXFS = pLXFS,
			TZSH = pTZSH, TZBJ = pTZBJ, TZRQ = pTZRQ, CJFS = pCJFS, WFSJ = pWFSJ, WFDD = pWFDD, WFDZ = pWFDZ,
			WFXW = pWFXW, FKJE = pFKJE, SCZ = pSCZ, BZZ = pBZZ, ZQMJ = pZQMJ, CLJG = pCLJG, CLJGMC = pCLJGMC,
			CLSJ = pCLSJ, CLBJ = pCLBJ, JKFS = pJKFS, JKBJ = pJKBJ, JKRQ = pJKRQ, PZBH = pPZBH, QZCLBJ = pQZCLBJ,
			WFBH = pWFBH, JDSBH = pJDSBH, WSJYW = pWSJYW, JDSLB = pJDSLB, DSR = pDSR, JBR = pJBR, LRR = pLRR,
			LRSJ = pLRSJ, JLLX = pJLLX, CLDXBJ = pCLDXBJ, ZDJLBJ = pZDJLBJ, YDCLBJ = pYDCLBJ, XRMS = pXRMS,
			ZDBJ = pZDBJ, DKBJ = pDKBJ, JSJG = pJSJG, FSJG = pFSJG, GXSJ = pGXSJ, BZ = pBZ, YWJYW = pYWJYW,
			YLZZ1 = pYLZZ1, YLZZ2 = pYLZZ2, YLZZ3 = pYLZZ3, YLZZ4 = pYLZZ4, YLZZ5 = pYLZZ5, YLZZ6 = pYLZZ6,
			YLZZ7 = pYLZZ7, YLZZ8 = pYLZZ8
		WHERE XH = pXH;
	END IF;
END //
DELIMITER ;
