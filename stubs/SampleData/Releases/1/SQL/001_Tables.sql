CREATE TABLE Customer (CustomerID INTEGER PRIMARY KEY, Name TEXT NOT NULL);
INSERT INTO Customer (CustomerID, Name) VALUES (1, 'Sample Customer');
