-- Stand-in data: a sample SA-SAMS school database (the real one is the school's Access .mdb).
CREATE TABLE School (EmisNumber TEXT(9) NOT NULL, SchoolName TEXT(100), SchoolStatusId INTEGER NOT NULL);
INSERT INTO School VALUES ('700123456', 'Sample Primary School', 1);
CREATE TABLE Learner (LearnerId INTEGER PRIMARY KEY, Surname TEXT(50), FirstName TEXT(50), Grade INTEGER);
INSERT INTO Learner VALUES (1, 'Mokoena', 'Thabo', 4);
INSERT INTO Learner VALUES (2, 'Naidoo', 'Priya', 5);
INSERT INTO Learner VALUES (3, 'van Wyk', 'Anika', 7);
