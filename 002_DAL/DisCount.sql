-- DisCount: the tables that the DAL uses (SQL Server)
create table company (
	comID char(10) not null primary key,
	comName nvarchar(20),
	comDec nvarchar(255)
);
create table Adept (
	adeptID char(10) not null primary key,
	adeptname nvarchar(20),
	adeptDes nvarchar(255),
	comID char(10)
);
create table Employee (
	EmployeeID char(10) not null primary key,
	EmployeeName nvarchar(20),
	AdeptID char(10),
	Sex char(2),
	phone nvarchar(20),
	JoinTime datetime,
	number nvarchar(20)
);
create table Holiday (
	holidayID char(10) not null primary key,
	holidayName nvarchar(20),
	FirstDate datetime,
	LastTime datetime
);
create table ManagerInfo (
	ManagerID char(10) not null primary key,
	Loginname nvarchar(20),
	LoginPwd nvarchar(20),
	comID char(10)
);
create table State (
	stateid char(10) not null primary key,
	stateName nvarchar(10)
);
create table WorkTime (
	ID char(10) not null primary key,
	toptime datetime,
	undertime datetime,
	wstime datetime,
	limtime int
);
create table attAction (
	actionID int identity(1,1) primary key,
	Employeeid char(10),
	firsttime datetime,
	lasttime datetime,
	stateID char(10),
	description nvarchar(255)
);
