CREATE TABLE TransmissionRegister (EmisNumber TEXT(9) NOT NULL PRIMARY KEY, TxSequenceNumber INTEGER NOT NULL);
