CREATE TABLE LargeEmployees (EmployeeID INTEGER PRIMARY KEY, FirstName TEXT, LastName TEXT);
