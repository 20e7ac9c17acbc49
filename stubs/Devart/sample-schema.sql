-- Stands in for a small Oracle application schema to try the program on: run (as a superuser) in
-- the database after oracle-dictionary.sql. The objects belong to the sample login SCOTT: two tables
-- with a few rows, their indexes, a view, a materialized view, a function, a procedure, a trigger and
-- one SQL plan baseline; SCOTT may deploy outlines and baselines and register SQL translations.
SET ROLE scott;
DROP VIEW IF EXISTS scott.emp_dept;
DROP MATERIALIZED VIEW IF EXISTS scott.dept_salaries;
DROP TABLE IF EXISTS scott.emp, scott.dept;
CREATE TABLE scott.dept (deptno numeric(2) PRIMARY KEY, dname varchar(14) NOT NULL, loc varchar(13));
CREATE TABLE scott.emp (empno numeric(4) PRIMARY KEY, ename varchar(10) NOT NULL, job varchar(9), mgr numeric(4),
  hiredate date, sal numeric(7, 2), comm numeric(7, 2), deptno numeric(2) REFERENCES scott.dept);
CREATE INDEX emp_deptno_ix ON scott.emp (deptno);
CREATE INDEX emp_ename_ix ON scott.emp (ename DESC, job);
CREATE INDEX emp_upper_job_ix ON scott.emp (upper(job));
INSERT INTO scott.dept VALUES (10, 'ACCOUNTING', 'NEW YORK'), (20, 'RESEARCH', 'DALLAS'), (30, 'SALES', 'CHICAGO'), (40, 'OPERATIONS', 'BOSTON');
INSERT INTO scott.emp VALUES
  (7369, 'SMITH', 'CLERK', 7902, '1980-12-17', 800, NULL, 20), (7499, 'ALLEN', 'SALESMAN', 7698, '1981-02-20', 1600, 300, 30),
  (7521, 'WARD', 'SALESMAN', 7698, '1981-02-22', 1250, 500, 30), (7566, 'JONES', 'MANAGER', 7839, '1981-04-02', 2975, NULL, 20),
  (7698, 'BLAKE', 'MANAGER', 7839, '1981-05-01', 2850, NULL, 30), (7782, 'CLARK', 'MANAGER', 7839, '1981-06-09', 2450, NULL, 10),
  (7839, 'KING', 'PRESIDENT', NULL, '1981-11-17', 5000, NULL, 10), (7902, 'FORD', 'ANALYST', 7566, '1981-12-03', 3000, NULL, 20);
CREATE VIEW scott.emp_dept AS
  SELECT e.empno, e.ename, e.job, d.dname, d.loc FROM scott.emp e JOIN scott.dept d ON d.deptno = e.deptno;
CREATE MATERIALIZED VIEW scott.dept_salaries AS SELECT deptno, sum(sal) AS total_sal, count(*) AS emp_count FROM scott.emp GROUP BY deptno;
CREATE OR REPLACE FUNCTION scott.dept_headcount(p_deptno numeric) RETURNS bigint LANGUAGE sql
  AS 'SELECT count(*) FROM scott.emp WHERE deptno = p_deptno';
CREATE OR REPLACE PROCEDURE scott.raise_salary(p_empno numeric, p_percent numeric) LANGUAGE sql
  AS 'UPDATE scott.emp SET sal = sal * (1 + p_percent / 100) WHERE empno = p_empno';
CREATE OR REPLACE FUNCTION scott.emp_check_sal() RETURNS trigger LANGUAGE plpgsql
  AS 'BEGIN IF NEW.sal < 0 THEN RAISE EXCEPTION ''salary must not be negative''; END IF; RETURN NEW; END';
CREATE TRIGGER emp_check_sal BEFORE INSERT OR UPDATE ON scott.emp FOR EACH ROW EXECUTE FUNCTION scott.emp_check_sal();
ANALYZE scott.dept;
ANALYZE scott.emp;
ANALYZE scott.dept_salaries;
RESET ROLE;
GRANT INSERT, UPDATE ON sys.outlines, sys.sql_plan_baselines, sys.sql_translation_profiles, sys.sql_translations TO scott;
DELETE FROM sys.sql_plan_baselines WHERE parsing_schema_name = 'SCOTT';
INSERT INTO sys.sql_plan_baselines (sql_text, plan_name, parsing_schema_name, description)
VALUES ('SELECT ename, sal FROM emp WHERE deptno = 20', 'SQL_PLAN_SCOTT_EMP_DEPT20', 'SCOTT', 'sample baseline');
