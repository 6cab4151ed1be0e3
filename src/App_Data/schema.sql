-- The tables of the tender portal that the admin site reads and writes (SQLite).
-- Companies, buyers and tenders are written by the portal's other side.
CREATE TABLE Admin (Email TEXT PRIMARY KEY, Password TEXT NOT NULL);
CREATE TABLE State (StateId INTEGER PRIMARY KEY AUTOINCREMENT, StateName TEXT NOT NULL);
CREATE TABLE City (CityId INTEGER PRIMARY KEY AUTOINCREMENT, CityName TEXT NOT NULL, StateId INTEGER REFERENCES State(StateId));
CREATE TABLE TenderCategory (CategoryId INTEGER PRIMARY KEY AUTOINCREMENT, CategoryName TEXT NOT NULL);
CREATE TABLE TenderSubCategory (SubCategoryId INTEGER PRIMARY KEY AUTOINCREMENT, SubCategoryName TEXT NOT NULL, CategoryId INTEGER REFERENCES TenderCategory(CategoryId));
-- UserType is 'Company' or 'Buyer'; IsBlock is 1 for a blocked account.
CREATE TABLE UserProfile (Pid INTEGER PRIMARY KEY AUTOINCREMENT, UserType TEXT NOT NULL, Name TEXT NOT NULL, Email TEXT NOT NULL, IsBlock INTEGER NOT NULL DEFAULT 0);
-- Dates are 'yyyy-MM-dd'; Pid is the company that posted the tender.
CREATE TABLE Tender (TenderId INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT NOT NULL, Pid INTEGER REFERENCES UserProfile(Pid),
  CategoryId INTEGER REFERENCES TenderCategory(CategoryId), SubCategoryId INTEGER REFERENCES TenderSubCategory(SubCategoryId),
  CityId INTEGER REFERENCES City(CityId), StartDate TEXT NOT NULL, EndDate TEXT NOT NULL);
