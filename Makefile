run:
	service postgresql start
	su postgres -c psql < src/App_Data/webgis.sql
	nginx -c $(CURDIR)/nginx.conf
	fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000

check:
	$(MAKE) run > /dev/null 2>&1 &
	curl -s --retry 30 --retry-connrefused localhost:8080/Default.aspx | grep -q 'DecimalDegree BOX(105.84 21.01,105.86 21.04) VNLayer: GiaoThong'
	@echo '1 passed, 0 failed'
